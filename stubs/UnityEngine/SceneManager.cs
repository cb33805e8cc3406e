// A plain stand-in for Unity's scene management: the build's levels and the active one.
namespace UnityEngine.SceneManagement;

public struct Scene { public int buildIndex; }

public static class SceneManager
{
    static int active;
    public static int sceneCountInBuildSettings;
    public static Scene GetActiveScene() => new() { buildIndex = active };
    public static void LoadScene(int sceneBuildIndex) { active = sceneBuildIndex; GameObject.loaded.Clear(); Engine.invokes.Clear(); }
}
