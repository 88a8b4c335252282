// Stand-in for ProCamera2D (Com.LuisPedroFonseca.ProCamera2D), an asset-store camera plug-in: shake
// presets offset the camera for their duration; rooms hold their Rect dimensions. Plain. Not its code.
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ShakePreset : ScriptableObject
    {
        public Vector2 Strength = Vector2.one;
        public float Duration = 0.5f;
    }

    public class ProCamera2DShake : MonoBehaviour
    {
        public static ProCamera2DShake Instance { get; private set; }
        public List<ShakePreset> ShakePresets = new List<ShakePreset>();
        float timeLeft;
        Vector2 strength;
        Vector3 applied;

        void Awake() => Instance = this;

        public void Shake(ShakePreset preset)
        {
            timeLeft = preset.Duration;
            strength = preset.Strength;
        }

        // 每帧换一个不超过强度的偏移，时间到后复原。
        void LateUpdate()
        {
            transform.localPosition -= applied;
            applied = Vector3.zero;
            if (timeLeft <= 0) return;
            timeLeft -= Time.deltaTime;
            applied = new Vector3(Random.Range(-strength.x, strength.x), Random.Range(-strength.y, strength.y), 0);
            transform.localPosition += applied;
        }
    }

    public class Room
    {
        public Rect Dimensions;
    }

    public class ProCamera2DRooms : MonoBehaviour
    {
        public List<Room> Rooms = new List<Room>();
    }
}

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class CameraTarget
    {
        public Transform TargetTransform;
    }

    // 跟随目标的平均位置（可只跟水平或垂直），按平滑度逼近。
    public class ProCamera2D : MonoBehaviour
    {
        public List<CameraTarget> CameraTargets = new List<CameraTarget>();
        public bool FollowHorizontal = true;
        public bool FollowVertical = true;
        public float HorizontalFollowSmoothness = 0.15f;
        public float VerticalFollowSmoothness = 0.15f;

        public CameraTarget AddCameraTarget(Transform targetTransform, float targetInfluenceH = 1f, float targetInfluenceV = 1f, float duration = 0f, Vector2 targetOffset = default)
        {
            var target = new CameraTarget { TargetTransform = targetTransform };
            CameraTargets.Add(target);
            return target;
        }

        public void RemoveAllCameraTargets(float duration = 0f) => CameraTargets.Clear();

        void LateUpdate()
        {
            var targets = CameraTargets.FindAll(t => t.TargetTransform);
            if (targets.Count == 0) return;
            Vector3 sum = Vector3.zero;
            foreach (var t in targets) sum += t.TargetTransform.position;
            Vector3 goal = sum / targets.Count, p = transform.position;
            float h = HorizontalFollowSmoothness <= 0 ? 1 : Mathf.Clamp01(Time.deltaTime / HorizontalFollowSmoothness);
            float v = VerticalFollowSmoothness <= 0 ? 1 : Mathf.Clamp01(Time.deltaTime / VerticalFollowSmoothness);
            transform.position = new Vector3(FollowHorizontal ? Mathf.Lerp(p.x, goal.x, h) : p.x, FollowVertical ? Mathf.Lerp(p.y, goal.y, v) : p.y, p.z);
        }
    }

    public class ProCamera2DCinematics : MonoBehaviour
    {
        public bool IsPlaying { get; private set; }
        public void Play() => IsPlaying = true;
        public void Pause() => IsPlaying = false;
        public void Stop() => IsPlaying = false;
    }
}
