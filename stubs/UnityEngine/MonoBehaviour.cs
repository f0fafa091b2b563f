// Stand-in for Unity's UnityEngine.MonoBehaviour: the base of the game's scripts.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
    }
}
