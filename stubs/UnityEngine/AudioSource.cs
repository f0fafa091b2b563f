// Stand-in for Unity's UnityEngine.AudioSource: no sound plays; each clip asked for is kept in played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public static readonly List<AudioClip> played = new List<AudioClip>();

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            played.Add(clip);
        }
    }
}
