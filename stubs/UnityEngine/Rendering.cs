// Stand-in for Unity's rendering side, plain: no pixel is drawn. After LateUpdate each enabled camera
// renders, by depth; a script may also call Camera.Render. A render raises the cameras' render events
// (Camera.onPreCull and RenderPipelineManager.beginCameraRendering), marks the
// renderers the camera sees (layer in its culling mask, bounds inside its orthographic view) visible and
// calls their OnWillRenderObject, and counts an update of its target texture. Render textures (with the
// temporary pool), shaders, property blocks, Blit, GL, QualitySettings, Gizmos, Resources and the URP
// camera data are plain data. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Camera.Render drives the visibility work. RenderLoop.Frame clears every renderer's isVisible
    /// and then runs each enabled camera in depth order. Each render culls renderers by layer and
    /// by their bounds against the camera's orthographic rectangle, which is built with
    /// ViewportToWorldPoint. Render textures, property blocks and settings only store what scripts
    /// write to them.
    /// </summary>
    public enum CameraType { Game = 1, SceneView = 2, Preview = 4, VR = 8, Reflection = 16 }

    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public enum ColorSpace { Uninitialized = -1, Gamma = 0, Linear = 1 }

    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteAlways : Attribute { }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Vector4 zero => new Vector4(0, 0, 0, 0);
        public static implicit operator Vector4(Vector2 v) => new Vector4(v.x, v.y, 0, 0);
        public override string ToString() => $"({x:F3}, {y:F3}, {z:F3}, {w:F3})";
    }

    public class Texture : Object
    {
        // 有内容写进这张贴图（相机渲染到它、Blit 到它）一次就加一。
        public uint updateCount { get; internal set; }
    }

    public class RenderTexture : Texture
    {
        internal static readonly List<RenderTexture> released = new List<RenderTexture>();
        public int width { get; }
        public int height { get; }
        public int depth { get; }

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width; this.height = height; this.depth = depth;
        }

        // 临时贴图：先取一张释放了的同样大小的，没有才新建。
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
        {
            var reused = released.FirstOrDefault(t => t.width == width && t.height == height && t.depth == depthBuffer);
            released.Remove(reused);
            return reused ?? new RenderTexture(width, height, depthBuffer) { name = "TempBuffer " + width + "x" + height };
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp != null && !released.Contains(temp)) released.Add(temp);
        }
    }

    public class Shader : Object { }

    public class MaterialPropertyBlock
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void SetTexture(string name, Texture value) => values[name] = value;
        public void SetFloat(string name, float value) => values[name] = value;
        public void SetVector(string name, Vector4 value) => values[name] = value;
        public void SetColor(string name, Color value) => values[name] = value;
        public Texture GetTexture(string name) => values.TryGetValue(name, out var v) ? v as Texture : null;
        public float GetFloat(string name) => values.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public Vector4 GetVector(string name) => values.TryGetValue(name, out var v) && v is Vector4 f ? f : Vector4.zero;
    }

    public partial class Renderer
    {
        Dictionary<string, object> block = new Dictionary<string, object>();

        // 替身里每个渲染器只有一个材质，共享的即是它。
        public Material sharedMaterial { get => material; set => material = value; }

        public bool isVisible { get; internal set; }

        // 精灵按每单位 100 像素、以轴心为原点；别的渲染器只有位置。
        public Bounds bounds
        {
            get
            {
                var sprite = (this as SpriteRenderer)?.sprite;
                Vector3 size = sprite ? new Vector3(sprite.rect.width / 100f, sprite.rect.height / 100f, 0) : Vector3.zero;
                Vector3 center = sprite ? new Vector3(sprite.rect.width / 2 - sprite.pivot.x, sprite.rect.height / 2 - sprite.pivot.y, 0) / 100f : Vector3.zero;
                // Rotation is ignored here, while Unity's renderer bounds enclose the rotated
                // sprite.
                Vector3 s = transform.lossyScale;
                return new Bounds
                {
                    center = transform.position + Vector3.Scale(s, center),
                    extents = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0) / 2,
                };
            }
        }

        public void GetPropertyBlock(MaterialPropertyBlock properties)
        {
            properties.values.Clear();
            foreach (var pair in block) properties.values[pair.Key] = pair.Value;
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties) => block = new Dictionary<string, object>(properties.values);
    }

    public partial class Camera
    {
        public delegate void CameraCallback(Camera cam);
        public static CameraCallback onPreCull;
        internal static readonly Stack<Camera> rendering = new Stack<Camera>();

        /// <summary>
        /// New cameras start orthographic in this stub, while a Camera component added in Unity
        /// starts with a perspective projection.
        /// </summary>
        public bool orthographic = true;
        public float fieldOfView = 60f;
        public float depth;
        public CameraType cameraType = CameraType.Game;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public DepthTextureMode depthTextureMode;
        public bool allowHDR = true, allowMSAA = true;
        public RenderTexture targetTexture;
        float? setAspect;

        // 正在渲染的相机（渲染之外为 null）。
        public static Camera current => rendering.Count > 0 ? rendering.Peek() : null;

        // 未设定时为目标贴图（或屏幕）的宽高比。
        public float aspect
        {
            get => setAspect ?? (targetTexture ? (float)targetTexture.width / targetTexture.height : (float)Screen.width / Screen.height);
            set => setAspect = value;
        }

        // 视口 (0..1, 0..1, 距离) 与世界坐标按正交投影换算。
        public Vector3 ViewportToWorldPoint(Vector3 p)
            => transform.position + transform.rotation * new Vector3((p.x - 0.5f) * 2 * orthographicSize * aspect, (p.y - 0.5f) * 2 * orthographicSize, p.z);

        /// <summary>
        /// Both viewport conversions use the orthographic formula even when orthographic is false,
        /// and fieldOfView is never read, while Unity projects through the perspective frustum in
        /// that case.
        /// </summary>
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            return new Vector3(local.x / (2 * orthographicSize * aspect) + 0.5f, local.y / (2 * orthographicSize) + 0.5f, local.z);
        }

        public void Render()
        {
            rendering.Push(this);
            try
            {
                onPreCull?.Invoke(this);
                Rendering.RenderPipelineManager.BeginCamera(this);
                foreach (var r in Seen())
                {
                    r.isVisible = true;
                    foreach (var mb in r.gameObject.components.OfType<MonoBehaviour>().ToArray())
                        if (mb.enabled) World.Call(mb, "OnWillRenderObject", null);
                }
                if (targetTexture) targetTexture.updateCount++;
            }
            finally { rendering.Pop(); }
        }

        // 替换着色器只改画法，看见的与写到的都一样。
        public void RenderWithShader(Shader shader, string replacementTag) => Render();

        Renderer[] Seen()
        {
            var corners = new[] { Vector3.zero, Vector3.up, Vector3.right, Vector3.one }.Select(v => ViewportToWorldPoint(v)).ToArray();
            Vector3 min = new Vector3(corners.Min(c => c.x), corners.Min(c => c.y)), max = new Vector3(corners.Max(c => c.x), corners.Max(c => c.y));
            var view = new Bounds { center = (min + max) / 2, extents = (max - min) / 2 };
            return World.objects.Where(g => g.activeInHierarchy && (cullingMask & 1 << g.layer) != 0)
                .SelectMany(g => g.components.OfType<Renderer>()).Where(r => r.enabled && r.bounds.Intersects(view)).ToArray();
        }
    }

    // 每帧的渲染：先把所有渲染器记为看不见，再让开着的相机按 depth 依次渲染。
    static class RenderLoop
    {
        internal static void Frame()
        {
            var all = World.objects.SelectMany(g => g.components).ToArray();
            foreach (var r in all.OfType<Renderer>()) r.isVisible = false;
            foreach (var c in all.OfType<Camera>().Where(c => c.enabled && c.gameObject.activeInHierarchy).OrderBy(c => c.depth).ToArray())
                if (c) World.Run(c.Render);
        }

        internal static void Reset()
        {
            Camera.onPreCull = null;
            Camera.rendering.Clear();
            Rendering.RenderPipelineManager.Reset();
            RenderTexture.released.Clear();
        }
    }

    public static class Graphics
    {
        // 把 source 画进 dest（可经材质）：dest 记一次更新；dest 为空即画到屏幕。
        public static void Blit(Texture source, RenderTexture dest)
        {
            if (dest) dest.updateCount++;
        }

        public static void Blit(Texture source, RenderTexture dest, Material mat) => Blit(source, dest);
    }

    public static class GL
    {
        public static bool sRGBWrite;
    }

    public static class QualitySettings
    {
        /// <summary>
        /// This value is fixed at Linear in this stub, while Unity reports the color space chosen
        /// in the project's player settings.
        /// </summary>
        public static ColorSpace activeColorSpace { get; internal set; } = ColorSpace.Linear;
    }

    // 编辑器场景视图里的辅助线；替身没有场景视图，画了也无处显示。
    public static class Gizmos
    {
        public static Color color;
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    /// <summary>
    /// Unity also returns loaded assets such as materials, textures and prefabs, while this stub
    /// searches only the GameObjects in the world and their components.
    /// </summary>
    public static class Resources
    {
        // 所有对象，含未激活物体上的与被关掉的。
        public static T[] FindObjectsOfTypeAll<T>() where T : Object
            => World.objects.SelectMany(g => g.components.Cast<Object>().Prepend(g)).OfType<T>().ToArray();
    }
}

namespace UnityEngine.Rendering
{
    public struct ScriptableRenderContext { }

    public static class RenderPipelineManager
    {
        public static event Action<ScriptableRenderContext, Camera> beginCameraRendering;

        internal static void BeginCamera(Camera camera) => beginCameraRendering?.Invoke(new ScriptableRenderContext(), camera);

        internal static void Reset() => beginCameraRendering = null;
    }
}

namespace UnityEngine.Rendering.Universal
{
    public enum AntialiasingMode { None, FastApproximateAntialiasing, SubpixelMorphologicalAntiAliasing }

    // URP 相机的附加数据：后处理与体积设置，纯数据。
    public class UniversalAdditionalCameraData : MonoBehaviour
    {
        public bool renderPostProcessing;
        public AntialiasingMode antialiasing;
        public LayerMask volumeLayerMask = 1;
        public Transform volumeTrigger;
    }
}
