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
