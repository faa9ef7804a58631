// Stand-in for Unity: loading a scene closes the open one; the host builds the next.
namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
}

public static class SceneManager
{
    static int active;

    public static Scene GetActiveScene() => new Scene { buildIndex = active };

    public static void LoadScene(int sceneBuildIndex)
    {
        // Unity loads on the next frame; this clears at once.
        active = sceneBuildIndex;
        GameObject.scene.Clear();
    }
}
