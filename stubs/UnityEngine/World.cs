// Stand-in for Unity's player loop: Awake/OnEnable/Start, FixedUpdate every 0.02 s of game time,
// Update, Invoke and coroutines, tickers (animators, audio, tweens), LateUpdate, then pending destroys,
// camera rendering (Rendering.cs) and scene loads. Messages are found by name with reflection, as Unity does. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Each call to Frame runs one frame in a fixed order: Start for newly live scripts, as many
    /// FixedUpdate and physics steps as game time allows, Update, due Invoke calls, coroutine
    /// steps, tickers and ITicking components, LateUpdate, due destroys, rendering, and then a
    /// pending scene load. Script messages are looked up by name and argument count through
    /// reflection and cached, and exceptions thrown by scripts are logged so the frame goes on.
    /// </summary>
    interface ITicking { void Tick(); }

    static class World
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Func<bool>> tickers = new List<Func<bool>>();
        static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<GameObject> persistent = new HashSet<GameObject>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static float fixedClock;

        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
        }

        internal static void Reset()
        {
            objects.Clear(); tickers.Clear(); destroys.Clear(); invokes.Clear(); coroutines.Clear(); persistent.Clear();
            fixedClock = 0;
        }

        static MethodInfo Find(Type type, string name, int argc)
        {
            if (methods.TryGetValue((type, name, argc), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc);
            return methods[(type, name, argc)] = m;
        }

        // 以名字调用脚本的方法（Unity 消息）；脚本的异常记录后继续，与 Unity 相同。
        internal static bool Call(MonoBehaviour mb, string name, object[] args)
        {
            var m = Find(mb.GetType(), name, args?.Length ?? 0) ?? (args != null ? Find(mb.GetType(), name, 0) : null);
            if (m == null) return false;
            Run(() => Result(mb, m, m.GetParameters().Length == 0 ? null : args));
            return true;
        }

        internal static object Result(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try { return m.Invoke(mb, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        internal static void Run(Action action)
        {
            try { action(); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static void Added(Component c)
        {
            if (c.gameObject.activeInHierarchy) Wake(c);
        }

        static void Wake(Component c)
        {
            if (c.awoke || c.destroyed) return;
            c.awoke = true;
            if (c is MonoBehaviour mb)
            {
                Call(mb, "Awake", null);
                if (mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
            }
        }

        internal static void Appeared(GameObject go)
        {
            if (go.activeInHierarchy) ActiveChanged(go, true);
        }

        static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    foreach (var g in Subtree(child.gameObject)) yield return g;
        }

        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (var g in Subtree(go).ToArray())
                foreach (var c in g.components.ToArray())
                {
                    if (nowActive)
                    {
                        if (!c.awoke) Wake(c);
                        else if (c is MonoBehaviour mb && mb.enabled) Call(mb, "OnEnable", null);
                    }
                    else if (c is MonoBehaviour mb && c.awoke)
                    {
                        if (mb.enabled) Call(mb, "OnDisable", null);
                        coroutines.RemoveAll(co => co.owner == mb);
                    }
                }
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            foreach (var go in objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (var c in go.components.ToArray())
                    if (c is MonoBehaviour mb && !mb.destroyed && mb.enabled && mb.awoke) yield return mb;
            }
        }

        static void Broadcast(string message)
        {
            foreach (var mb in Live().ToArray())
                if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy && !mb.destroyed) Call(mb, message, null);
        }

        internal static void Frame()
        {
            Time.BeginFrame();
            Input.BeginFrame();
            RunStarts();
            while (Time.timeScale > 0 && fixedClock + Time.fixedDeltaTime <= Time.time + 1e-5f)
            {
                fixedClock += Time.fixedDeltaTime;
                Time.inFixedStep = true;
                Broadcast("FixedUpdate");
                Run(Physics2D.Step);
                Time.inFixedStep = false;
            }
            Broadcast("Update");
            RunInvokes();
            foreach (var co in coroutines.ToArray()) co.Step();
            foreach (var t in tickers.ToArray()) if (!t()) tickers.Remove(t);
            foreach (var go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (var c in go.components.ToArray())
                        if (c is ITicking t && (!(c is Behaviour b) || b.enabled)) Run(t.Tick);
            Broadcast("LateUpdate");
            foreach (var d in destroys.ToArray())
                if (d.due <= Time.time + 1e-4f) { destroys.Remove(d); DestroyNow(d.obj); }
            RenderLoop.Frame();
            SceneManagement.SceneManager.FinishLoad();
            Input.EndFrame();
        }

        static void RunStarts()
        {
            for (bool again = true; again;)
            {
                again = false;
                foreach (var mb in Live().ToArray())
                    if (!mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
                    {
                        mb.started = again = true;
                        Call(mb, "Start", null);
                    }
            }
        }

        internal static void Invoke(MonoBehaviour mb, string method, float delay)
            => invokes.Add(new Invocation { owner = mb, method = method, due = Time.time + delay });

        internal static void CancelInvoke(MonoBehaviour mb, string method)
            => invokes.RemoveAll(i => i.owner == mb && i.method == method);

        static void RunInvokes()
        {
            foreach (var i in invokes.OrderBy(i => i.due).ToArray())
            {
                if (!invokes.Contains(i) || i.due > Time.time + 1e-4f) continue;
                if (i.owner.destroyed) { invokes.Remove(i); continue; }
                invokes.Remove(i);
                Call(i.owner, i.method, null);
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (!destroys.Any(d => ReferenceEquals(d.obj, obj))) destroys.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                bool wasActive = go.activeInHierarchy;
                foreach (var c in go.components.ToArray()) Unload(c, wasActive);
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (obj is Component c)
            {
                Unload(c, c.gameObject.activeInHierarchy);
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
            obj.OnDestroyed();
        }

        static void Unload(Component c, bool wasActive)
        {
            if (c is MonoBehaviour mb && c.awoke)
            {
                if (wasActive && mb.enabled) Call(mb, "OnDisable", null);
                Call(mb, "OnDestroy", null);
                coroutines.RemoveAll(co => co.owner == mb);
                invokes.RemoveAll(i => i.owner == mb);
            }
            c.destroyed = true;
        }
    }

    public class YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float until;
        public WaitForSecondsRealtime(float time) => until = Time.realtimeSinceStartup + time;
        /// <summary>
        /// Realtime here advances a fixed 1/60 s per frame, so this wait counts frames rather than
        /// wall-clock time, unlike in Unity.
        /// </summary>
        public override bool keepWaiting => Time.realtimeSinceStartup < until - 1e-4f;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        Func<bool> waiting;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            stack.Push(routine);
        }

        // 推进协程直到下一个等待；等待未满足时什么都不做。
        internal void Step()
        {
            if (done || (waiting != null && !waiting())) return;
            waiting = null;
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                bool more = false;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); stack.Clear(); break; }
                if (!more) { stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { stack.Push(nested); continue; }
                waiting = Wait(y);
                return;
            }
            done = true;
            World.coroutines.Remove(this);
        }

        static Func<bool> Wait(object y)
        {
            switch (y)
            {
                case CustomYieldInstruction c:
                    return () => !c.keepWaiting;
                // Any other yielded value, including a Coroutine or another YieldInstruction,
                // resumes on the next frame here, while Unity waits for a yielded Coroutine to
                // finish.
                default:
                    int frame = Time.frameCount;
                    return () => Time.frameCount > frame;
            }
        }
    }
}
