// Stand-in for the Unity engine: scene loading.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene changes at the start of the next frame, not during this call.</summary>
        public static void LoadScene(string name) => Engine.pending = name;
    }
}
