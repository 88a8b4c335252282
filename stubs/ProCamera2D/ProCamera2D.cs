// Stand-in for ProCamera2D (Com.LuisPedroFonseca.ProCamera2D), an asset-store camera plug-in: the camera
// follows the average of its targets in LateUpdate (each axis while it is followed), eased by the horizontal
// smoothness and kept inside its numeric boundaries; cinematics only
// keep whether they play; shake presets offset the camera for their duration; rooms hold their Rect
// dimensions. Plain. Not its code.
using System.Collections.Generic;
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class CameraTarget
    {
        public Transform TargetTransform;
        public float TargetInfluenceH = 1f, TargetInfluenceV = 1f;
        public Vector2 TargetOffset;
    }

    public class ProCamera2D : MonoBehaviour
    {
        public List<CameraTarget> CameraTargets = new List<CameraTarget>();
        public float HorizontalFollowSmoothness = 0.15f;
        public bool FollowHorizontal = true, FollowVertical = true;

        /// <summary>
        /// The duration argument is ignored and the target gets full influence at once, whereas
        /// ProCamera2D ramps influence up over that time.
        /// </summary>
        public CameraTarget AddCameraTarget(Transform targetTransform, float targetInfluenceH = 1f, float targetInfluenceV = 1f, float duration = 0f, Vector2 targetOffset = default)
        {
            var target = new CameraTarget { TargetTransform = targetTransform, TargetInfluenceH = targetInfluenceH, TargetInfluenceV = targetInfluenceV, TargetOffset = targetOffset };
            CameraTargets.Add(target);
            return target;
        }

        /// <summary>
        /// The duration is ignored here too; ProCamera2D fades targets out over it.
        /// </summary>
        public void RemoveAllCameraTargets(float duration = 0f) => CameraTargets.Clear();

        // 跟随各目标的平均位置（按影响力加权）；水平方向按平滑时间逐帧逼近。
        void LateUpdate()
        {
            float x = 0, y = 0, h = 0, v = 0;
            foreach (var target in CameraTargets)
            {
                if (target?.TargetTransform == null) continue;
                Vector3 p = target.TargetTransform.position;
                x += (p.x + target.TargetOffset.x) * target.TargetInfluenceH; h += target.TargetInfluenceH;
                y += (p.y + target.TargetOffset.y) * target.TargetInfluenceV; v += target.TargetInfluenceV;
            }
            Vector3 position = transform.position;
            if (h > 0 && FollowHorizontal)
            {
                float step = HorizontalFollowSmoothness <= 0 ? 1 : Mathf.Min(1, Time.deltaTime / HorizontalFollowSmoothness);
                position.x += (x / h - position.x) * step;
            }
            // The vertical axis jumps straight to the weighted average, whereas ProCamera2D eases
            // it by its vertical follow smoothness.
            if (v > 0 && FollowVertical) position.y = y / v;
            var boundaries = GetComponent<ProCamera2DNumericBoundaries>();
            if (boundaries != null && boundaries.enabled) position = boundaries.Clamp(position, GetComponent<Camera>());
            transform.position = position;
        }
    }

    // 数值边界：相机视野不越过左右上下边界。
    public class ProCamera2DNumericBoundaries : MonoBehaviour
    {
        public float LeftBoundary = float.NegativeInfinity, RightBoundary = float.PositiveInfinity;
        public float TopBoundary = float.PositiveInfinity, BottomBoundary = float.NegativeInfinity;

        internal Vector3 Clamp(Vector3 p, Camera camera)
        {
            float halfH = camera != null ? camera.orthographicSize : 0, halfW = halfH * Screen.width / Screen.height;
            p.x = Mathf.Max(LeftBoundary + halfW, Mathf.Min(RightBoundary - halfW, p.x));
            p.y = Mathf.Max(BottomBoundary + halfH, Mathf.Min(TopBoundary - halfH, p.y));
            return p;
        }
    }

    public class ProCamera2DCinematics : MonoBehaviour
    {
        public bool IsPlaying { get; private set; }
        public bool IsPaused { get; private set; }

        /// <summary>
        /// Only the flags change and the camera never moves, unlike ProCamera2D, which moves it
        /// through the cinematic targets.
        /// </summary>
        public void Play() { IsPlaying = true; IsPaused = false; }
        public void Pause() => IsPaused = IsPlaying;
        public void Stop() { IsPlaying = false; IsPaused = false; }
    }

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
        public float TransitionDuration = 1f;
    }

    public class ProCamera2DRooms : MonoBehaviour
    {
        public List<Room> Rooms = new List<Room>();
    }
}
