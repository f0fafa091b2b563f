// Stand-in for Unity's UnityEngine.AudioClip: a named sound with no data.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
