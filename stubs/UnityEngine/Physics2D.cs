// Stand-in for Unity's 2D physics, plain: a Rigidbody2D's velocity (with gravity for Dynamic bodies)
// moves its transform each fixed step, with no collision response. Colliders are boxes from their
// transform, offset and size; each fixed step overlapping bounds send OnTrigger*2D / OnCollision*2D
// (one of the two needs a Rigidbody2D). Raycast and overlap queries test the same bounds. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Physics2D.Step first advances every Rigidbody2D on an active GameObject. It then tests the
    /// bounds of each collider pair that has at least one body and does not share a single body,
    /// and compares the overlapping pairs with the previous step's set to choose Enter, Stay or
    /// Exit. Raycast tests the same collider list after filtering it by layer.
    /// </summary>
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    [Flags]
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezeRotation = 4, FreezePosition = 3, FreezeAll = 7 }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        // 未知的图层名依次分到 8 号以后。
        public static int NameToLayer(string layerName)
        {
            // Unity returns -1 for a name that is not a defined layer, but this stub adds the name
            // to the list and returns its new index.
            if (!names.Contains(layerName)) names.Add(layerName);
            return names.IndexOf(layerName);
        }

        public static int GetMask(params string[] layerNames) => layerNames.Aggregate(0, (m, n) => m | 1 << NameToLayer(n));
    }

    public class Rigidbody2D : Component
    {
        Vector2 v, impulse;
        public float gravityScale = 1f;
        public RigidbodyType2D bodyType;
        public RigidbodyConstraints2D constraints;
        public bool simulated = true;


        // 读到的速度已含下一固定步要加的力；在那一步之前改写的分量仍加上它（Unity 在步内把力加在所设速度之上）。
        public Vector2 velocity
        {
            get => v;
            set => v = new Vector2(value.x == v.x ? value.x : value.x + impulse.x, value.y == v.y ? value.y : value.y + impulse.y);
        }

        // 力按质量 1 在一个固定步内作用。
        public void AddForce(Vector2 force)
        {
            if (bodyType != RigidbodyType2D.Dynamic) return;
            impulse += force * Time.fixedDeltaTime;
            v += force * Time.fixedDeltaTime;
        }

        internal void Step(float dt)
        {
            if (bodyType == RigidbodyType2D.Static || !simulated) return;
            impulse = Vector2.zero;
            Freeze();
            // 先按这一步开始时的速度移动，再加重力：脚本每帧把站在地上的身体速度清零时它就不会往下沉（替身没有接触力）。
            transform.position += (Vector3)(v * dt);
            if (bodyType == RigidbodyType2D.Dynamic) v += Physics2D.gravity * gravityScale * dt;
            Freeze();
        }

        void Freeze()
        {
            if ((constraints & RigidbodyConstraints2D.FreezePositionX) != 0) v.x = 0;
            if ((constraints & RigidbodyConstraints2D.FreezePositionY) != 0) v.y = 0;
        }
    }

    public struct Bounds
    {
        public Vector3 center, extents;
        public Vector3 min => center - extents;
        public Vector3 max => center + extents;

        /// <summary>
        /// Only x and y are compared here, while Unity's Bounds.Intersects also needs the z ranges
        /// to overlap.
        /// </summary>
        public bool Intersects(Bounds b)
            => min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y;

    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;

        internal virtual Vector2 LocalSize => Vector2.one;

        public Bounds bounds
        {
            get
            {
                // The transform's rotation is ignored here, so a rotated collider keeps an upright
                // box, while Unity's bounds enclose the rotated shape.
                Vector3 s = transform.lossyScale;
                return new Bounds
                {
                    center = transform.position + new Vector3(offset.x * s.x, offset.y * s.y, 0),
                    extents = new Vector3(Math.Abs(LocalSize.x * s.x) / 2, Math.Abs(LocalSize.y * s.y) / 2, 0),
                };
            }
        }

        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 LocalSize => size;
    }

    public class CapsuleCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 LocalSize => size;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
        internal override Vector2 LocalSize => new Vector2(radius * 2, radius * 2);
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, 0), new Vector2(0.5f, 0) };
        internal override Vector2 LocalSize => Extent(points);

        internal static Vector2 Extent(Vector2[] pts)
        {
            float w = 0, h = 0;
            foreach (var p in pts) { w = Math.Max(w, Math.Abs(p.x) * 2); h = Math.Max(h, Math.Abs(p.y) * 2); }
            return new Vector2(w, h);
        }
    }

    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = { new Vector2(-0.5f, -0.5f), new Vector2(0.5f, -0.5f), new Vector2(0.5f, 0.5f), new Vector2(-0.5f, 0.5f) };
        internal override Vector2 LocalSize => EdgeCollider2D.Extent(points);
    }

    // 铰链只记下连接关系，不做求解。
    public class HingeJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        public Vector2 anchor, connectedAnchor;
        public bool autoConfigureConnectedAnchor = true;
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        // 与引擎相同：碰到的碰撞体挂在刚体下时，gameObject / transform 是刚体所在的物体。
        public GameObject gameObject => collider.attachedRigidbody != null ? collider.attachedRigidbody.gameObject : collider.gameObject;
        public Transform transform => gameObject.transform;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static void Reset()
        {
            gravity = new Vector2(0, -9.81f);
            touching.Clear();
        }

        static Collider2D[] Colliders(int layerMask = ~0) => World.objects.Where(g => (layerMask & 1 << g.layer) != 0 && g.activeInHierarchy)
            .SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled && (c.attachedRigidbody == null || c.attachedRigidbody.simulated)).ToArray();

        // 一个固定步：移动刚体，再比较重叠，送出进入/停留/离开消息。
        internal static void Step()
        {
            foreach (var go in World.objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (var rb in go.components.OfType<Rigidbody2D>().ToArray()) rb.Step(Time.fixedDeltaTime);
            var colliders = Colliders();
            var bodies = colliders.Select(c => c.attachedRigidbody).ToArray();
            var bounds = colliders.Select(c => c.bounds).ToArray();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    var ra = bodies[i]; var rb = bodies[j];
                    // Here OnCollision2D is sent for any pair where either collider has a
                    // Rigidbody2D, including Kinematic against Kinematic or Static bodies, which
                    // in Unity (without full kinematic contacts) produce no collision messages.
                    if ((ra == null && rb == null) || (ra != null && ra == rb)) continue;
                    if (bounds[i].Intersects(bounds[j])) now.Add((colliders[i], colliders[j]));
                }
            foreach (var pair in now) Send(pair, touching.Contains(pair) ? "Stay" : "Enter");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToArray()) Send(pair, "Exit");
            touching = now;
        }

        static void Send((Collider2D a, Collider2D b) pair, string phase)
        {
            bool trigger = pair.a.isTrigger || pair.b.isTrigger;
            Deliver(pair.a, pair.b, phase, trigger);
            Deliver(pair.b, pair.a, phase, trigger);
        }

        static void Deliver(Collider2D self, Collider2D other, string phase, bool trigger)
        {
            if (!self) return;
            object arg = trigger ? (object)other : new Collision2D { collider = other };
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase + "2D";
            var targets = new List<GameObject> { self.gameObject };
            var body = self.attachedRigidbody;
            if (body != null && body.gameObject != self.gameObject) targets.Add(body.gameObject);
            foreach (var go in targets)
                foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray())
                    if (mb.enabled && go.activeInHierarchy) World.Call(mb, message, new[] { arg });
        }

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            Vector2 d = direction.normalized;
            var best = new RaycastHit2D();
            foreach (var c in Colliders(layerMask))
            {
                float? t = Enter(c.bounds, origin, d, distance);
                if (t.HasValue && (best.collider == null || t.Value < best.distance))
                    best = new RaycastHit2D { collider = c, distance = t.Value };
            }
            return best;
        }

        // 射线进入轴对齐矩形的距离（slab 方法）。
        static float? Enter(Bounds b, Vector2 o, Vector2 d, float max)
        {
            float near = 0, far = max;
            for (int axis = 0; axis < 2; axis++)
            {
                float oa = axis == 0 ? o.x : o.y, da = axis == 0 ? d.x : d.y;
                float lo = axis == 0 ? b.min.x : b.min.y, hi = axis == 0 ? b.max.x : b.max.y;
                if (Math.Abs(da) < 1e-8f)
                {
                    if (oa < lo || oa > hi) return null;
                    continue;
                }
                float t1 = (lo - oa) / da, t2 = (hi - oa) / da;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return null;
            }
            return near;
        }
    }
}
