// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): loads go through the host's
// build settings (Host.AddScene).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>The scene swaps at the start of the next frame.</summary>
        public static void LoadScene(string sceneName) => Host.Load(Host.IndexOf(sceneName));

        /// <summary>Progress rises to 0.9 over the next frames, then the scene swaps and isDone turns true.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => Host.LoadAsync(sceneBuildIndex);

        public static Scene GetActiveScene() => Host.active;
    }
}
