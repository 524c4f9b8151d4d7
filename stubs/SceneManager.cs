// Stand-in for the Unity engine's scene loading: the scene asked for is loaded at the end of the
// frame, when the current scene's objects are unloaded. Scenes are not written: the host reads
// Host.LoadedScene and builds what that scene holds.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Host.sceneAsked = sceneName;
    }
}

// Stand-in for the Unity engine's events namespace, which ANEMY_HEALTH imports and calls nothing in.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
