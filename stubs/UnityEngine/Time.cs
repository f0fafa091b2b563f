// Stand-in for Unity's UnityEngine.Time: the host sets the clock.
namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }
}
