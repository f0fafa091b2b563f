// Stand-in for Unity's UnityEngine.Quaternion: the scripts only pass Euler(0, 0, 0), so rotation is not kept.
namespace UnityEngine
{
    public struct Quaternion
    {
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion();
        }
    }
}
