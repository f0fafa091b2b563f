// Stand-in for Unity's UnityEngine.SpriteRenderer: only whether it is shown; nothing is drawn.
namespace UnityEngine
{
    public class SpriteRenderer : Behaviour
    {
    }
}
