// Stand-in for Unity's built-in components: AudioSource (plays for its clip's length, no sound output),
// Animator (parameters and current state advancing with time, 1 s a state), renderers, and the asset
// types as named blank placeholders. Not Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture2D : Texture
    {
        public static Texture2D blackTexture { get; } = new Texture2D(4, 4) { name = "black" };
        public int width { get; }
        public int height { get; }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        // pivot 给的是 0..1，Sprite.pivot 按像素记。
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
            => new Sprite { texture = texture, name = texture.name, rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height) };
    }

    public class Font : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public void SetFloat(string name, float value) => properties[name] = value;
        public void SetTexture(string name, Texture value) => properties[name] = value;
        /// <summary>
        /// True only for names set through a Set call, whereas Unity reports any property the
        /// material's shader declares, set or not.
        /// </summary>
        public bool HasProperty(string name) => properties.ContainsKey(name);
        public float GetFloat(string name) => properties.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void SetTextureOffset(string name, Vector2 value) => properties[name + "_ST_Offset"] = value;
        public Vector2 GetTextureOffset(string name) => properties.TryGetValue(name + "_ST_Offset", out var v) && v is Vector2 o ? o : Vector2.zero;
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
            => new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Behaviour, ITicking
    {
        public AudioClip clip;
        float level = 1f;
        public float volume { get => level; set => level = Mathf.Clamp01(value); }
        public float pitch = 1f;
        float playedTime;
        bool playing, paused;

        public bool isPlaying => playing && !paused;

        public void Play()
        {
            playing = clip != null;
            paused = false;
            playedTime = 0;
        }

        public void Stop() => playing = paused = false;

        public void Pause() => paused = playing;

        void ITicking.Tick()
        {
            if (!isPlaying) return;
            playedTime += Time.deltaTime * pitch;
            if (playedTime >= clip.length) playing = false;
        }
    }

    public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

    public struct AnimatorStateInfo
    {
        internal string state;
        public float normalizedTime { get; internal set; }
        public bool IsName(string name) => name == state || name == "Base Layer." + state;
    }

    public class Animator : Behaviour, ITicking
    {
        string state = "";
        float stateTime;
        public float speed = 1f;
        public AnimatorUpdateMode updateMode;

        // Unity's default normalizedTime (-Infinity) leaves a state that is already playing running on.
        public void Play(string stateName) => Play(stateName, -1, float.NegativeInfinity);

        public void Play(string stateName, int layer) => Play(stateName, layer, float.NegativeInfinity);

        public void Play(string stateName, int layer, float normalizedTime)
        {
            if (float.IsNegativeInfinity(normalizedTime) && state == stateName) return;
            state = stateName;
            stateTime = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state, normalizedTime = stateTime };

        /// <summary>
        /// Normalized time grows by seconds, so every state counts as one second long, whereas
        /// Unity divides by the playing clip's length; a 2 s clip reads 1 after 1 s here but 0.5 in
        /// Unity.
        /// </summary>
        void ITicking.Tick() => stateTime += (updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime) * speed;
    }

    public partial class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public int sortingOrder;
    }
}

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    [System.AttributeUsage(System.AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : System.Attribute
    {
        public string menuName { get; set; }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }
}

namespace UnityEngine
{
    // 正交相机：屏幕坐标与世界坐标按 orthographicSize 与 Screen 大小换算。
    public partial class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public int cullingMask = -1;

        public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = orthographicSize * 2 / Screen.height;
            Vector3 p = transform.position;
            // The returned z is the input z itself, whereas Unity takes z as a distance in front
            // of the camera, so z 0 with the camera at z -10 gives -10 in Unity and 0 here.
            return new Vector3(p.x + (position.x - Screen.width / 2f) * unitsPerPixel, p.y + (position.y - Screen.height / 2f) * unitsPerPixel, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float pixelsPerUnit = Screen.height / (orthographicSize * 2);
            Vector3 p = transform.position;
            return new Vector3(Screen.width / 2f + (position.x - p.x) * pixelsPerUnit, Screen.height / 2f + (position.y - p.y) * pixelsPerUnit, position.z - p.z);
        }
    }
}
