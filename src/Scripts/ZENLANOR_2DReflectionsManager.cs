/*
 * Reflections register through Process whenever they report their visibility. OnCameraRender,
 * hooked to Camera.onPreCull, runs once per frame and hands out each group's render turns in
 * rotation. The static ReflectionsManager lets reflections find the enabled manager. The group
 * argument indexes managedGroups directly, so it must be within its length.
 */
namespace CalvoVio {
    using UnityEngine;

    /// <summary>
    /// 2D 反射管理器（优化模式）：反射定时把自己交给它，看得见就留在所在组里，看不见就移出、不再渲染。
    /// 每帧第一台相机渲染前，各组轮流让至多 maxReflectionsPerFrame 个反射这一帧渲染（toRender），
    /// 组里的反射分辨率不高于 maxResolution。
    /// </summary>
    public class ZENLANOR_2DReflectionsManager : MonoBehaviour {
        public static ZENLANOR_2DReflectionsManager ReflectionsManager;
        public ZENLANOR_Managed2DGroup[] managedGroups = { new ZENLANOR_Managed2DGroup() };
        /// <summary>
        /// -1 never equals a frame count, so the first camera of the first frame always processes.
        /// </summary>
        private int processedFrame = -1;

        void OnEnable() {
            ReflectionsManager = this;
            // onPreCull fires once for each camera, which is why the processedFrame guard is
            // needed.
            Camera.onPreCull += OnCameraRender;
        }

        void OnDisable() {
            Camera.onPreCull -= OnCameraRender;
            // Clears the static reference only if no other manager has taken it since.
            if (ReflectionsManager == this) ReflectionsManager = null;
        }

        public void Process(ZENLANOR_2DReflections reflection, bool isVisible, int group) {
            var managed = managedGroups[group].managedReflections;
            if (isVisible) {
                // The Contains check keeps each reflection listed once, however often it reports.
                if (!managed.Contains(reflection)) managed.Add(reflection);
            } else {
                managed.Remove(reflection);
                reflection.toRender = false;
            }
        }

        void OnCameraRender(Camera cam) {
            if (processedFrame == Time.frameCount) return;
            processedFrame = Time.frameCount;
            foreach (var group in managedGroups) {
                // The Unity null check drops reflections whose objects were destroyed, so Count
                // and the indexes below cover live reflections only.
                group.managedReflections.RemoveAll(r => !r);
                int count = group.managedReflections.Count;
                int turns = System.Math.Min(group.maxReflectionsPerFrame, count);
                for (int i = 0; i < count; i++) {
                    // Starts at currentIndex and wraps around. With 5 reflections, a limit of 2
                    // and currentIndex 4, items 4 and 0 render while 1, 2 and 3 do not.
                    var reflection = group.managedReflections[(group.currentIndex + i) % count];
                    reflection.toRender = i < turns;
                    // This can only lower the resolution, never raise it back.
                    reflection.finalResolution = Mathf.Min(reflection.finalResolution, group.maxResolution);
                }
                // The next frame starts from the next item not yet served, (4 + 2) % 5 = 1 in the
                // example. An empty group resets to 0 and avoids a modulo by zero.
                group.currentIndex = count == 0 ? 0 : (group.currentIndex + turns) % count;
            }
        }
    }
}
