// Stand-in for UnityEngine.SceneManagement (engine stand-in, see README.md): the active scene is
// set by a host or test, or by loading a scene of a loaded asset bundle, which replaces every root
// object not kept with DontDestroyOnLoad.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        /// <summary>Stand-in only: a scene of that name and build index.</summary>
        public Scene(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }

        public string name { get; private set; }
        public int buildIndex { get; private set; }
    }

    public static class SceneManager
    {
        static Scene s_Active = new Scene("", -1);

        public static Scene GetActiveScene() { return s_Active; }

        public static bool SetActiveScene(Scene scene)
        {
            s_Active = scene;
            return true;
        }

        public static void LoadScene(string sceneName)
        {
            byte[] scene = AssetBundle.FindScene(sceneName);
            if (scene == null)
            {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (go && go.transform.parent == null && !go.m_DontDestroyOnLoad)
                    Object.Destroy(go);
            }
            AssetBundle.BuildTree(scene, false);
            s_Active = new Scene(sceneName, -1);
        }
    }
}
