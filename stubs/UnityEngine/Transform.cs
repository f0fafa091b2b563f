// Stand-in for Unity's UnityEngine.Transform: position and scale, with no hierarchy.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }
}
