// Stands in for the Unity engine: SceneManagement.SceneManager, so that its using compiles; nothing calls it.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
}
