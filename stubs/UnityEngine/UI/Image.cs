// Stand-in for Unity's UnityEngine.UI.Image: keeps the fill and the enabled flag; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }
}
