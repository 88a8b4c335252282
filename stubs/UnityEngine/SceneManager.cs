// Stand-in for UnityEngine.SceneManagement: LoadScene records the active scene and, at the end of the
// frame, destroys the old scene's objects. Scenes themselves are not written.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;
        static Scene? pending;


        internal static void Reset()
        {
            active = new Scene { name = "", buildIndex = 0 };
            pending = null;
        }

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => pending = new Scene { name = sceneName, buildIndex = -1 };

        public static void LoadScene(int sceneBuildIndex) => pending = new Scene { name = "", buildIndex = sceneBuildIndex };

        internal static void FinishLoad()
        {
            if (pending == null) return;
            active = pending.Value;
            pending = null;
            foreach (var go in World.objects.Where(g => g.transform.parent == null && !World.persistent.Contains(g)).ToArray())
                World.DestroyNow(go);
        }
    }
}
