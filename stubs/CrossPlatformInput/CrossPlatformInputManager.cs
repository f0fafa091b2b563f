// Replacement for the CrossPlatformInput package's CrossPlatformInputManager: on-screen controls
// feed it through SetAxis, SetButtonDown and SetButtonUp; a button reads as down until it is let up.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly HashSet<string> buttonsDown = new HashSet<string>();

        public static float GetAxis(string name)
        {
            float value;
            return axes.TryGetValue(name, out value) ? value : 0f;
        }

        public static bool GetButtonDown(string name)
        {
            return buttonsDown.Contains(name);
        }

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        public static void SetButtonDown(string name)
        {
            buttonsDown.Add(name);
        }

        public static void SetButtonUp(string name)
        {
            buttonsDown.Remove(name);
        }
    }
}
