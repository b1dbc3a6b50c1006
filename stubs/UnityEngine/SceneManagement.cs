// A plain stand-in for the Unity engine's scene loading: scenes are built in code by the host
// and registered by build index in Engine.scenes.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Replaces the loaded objects with those of the scene at that build index.
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.objects.Clear();
            Engine.scenes[sceneBuildIndex]();
        }
    }
}
