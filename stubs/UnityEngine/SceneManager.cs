// Stand-in for UnityEngine.SceneManagement: LoadScene records the active scene and, at the end of the
// frame, destroys the old scene's objects (all but DontDestroyOnLoad ones) and raises sceneLoaded. Names
// and build indices come from a build list the host sets (Host.BuildScenes). Scenes themselves are not
// written: the host builds a loaded scene's objects, e.g. from sceneLoaded.
using System;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;
        static Scene? pending;
        internal static string[] buildScenes = new string[0];

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        internal static void Reset()
        {
            active = new Scene { name = "", buildIndex = 0 };
            pending = null;
            buildScenes = new string[0];
            sceneLoaded = null;
        }

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => pending = new Scene { name = sceneName, buildIndex = Array.IndexOf(buildScenes, sceneName) };

        public static void LoadScene(int sceneBuildIndex)
            => pending = new Scene { name = sceneBuildIndex >= 0 && sceneBuildIndex < buildScenes.Length ? buildScenes[sceneBuildIndex] : "", buildIndex = sceneBuildIndex };

        internal static void FinishLoad()
        {
            if (pending == null) return;
            active = pending.Value;
            pending = null;
            foreach (var go in World.objects.Where(g => g.transform.parent == null && !World.persistent.Contains(g)).ToArray())
                World.DestroyNow(go);
            Time.levelLoaded = Time.time;
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }
    }
}
