// Stand-in for UnityEngine.SceneManagement (engine stand-in, see README.md): the active scene is
// set by a host or test.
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
    }
}
