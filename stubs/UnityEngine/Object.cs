// Stand-in for Unity's UnityEngine.Object: Instantiate copies a GameObject with its components,
// and both calls are kept in made and destroyed (with the delay asked) for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public static readonly List<GameObject> made = new List<GameObject>();
        public static readonly Dictionary<Object, float> destroyed = new Dictionary<Object, float>();

        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.tag = original.tag;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.position = position;
            foreach (Component component in original.GetComponents())
            {
                if (!(component is Transform))
                {
                    copy.Attach((Component)component.MemberwiseClone());
                }
            }
            made.Add(copy);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            destroyed[obj] = t;
        }
    }
}
