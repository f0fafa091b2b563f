// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager: LoadScene keeps the name; no scene loads.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
        }
    }
}
