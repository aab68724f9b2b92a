// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): scenes are engine assets and
// are not here, so a load makes the named scene the active one, logs it, and unloads the objects
// of the scene left, but for those kept with DontDestroyOnLoad.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        private static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            Debug.Log("SceneManager: load " + sceneName);
            foreach (GameObject g in GameObject.scene.ToArray())
            {
                if (!g.keepOnLoad && g.transform.parent == null)
                    Object.Destroy(g);
            }
            active = new Scene { name = sceneName };
        }

        public static void LoadSceneAsync(string sceneName)
        {
            LoadScene(sceneName);
        }
    }
}
