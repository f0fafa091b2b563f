// Stand-in for Unity's UnityEngine.UI.Text: keeps the text; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
