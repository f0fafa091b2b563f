// Stand-in for Unity's UnityEngine.Application: OpenURL keeps the URL instead of opening a browser.
namespace UnityEngine
{
    public static class Application
    {
        public static string openedURL;

        public static void OpenURL(string url)
        {
            openedURL = url;
        }
    }
}
