// Stand-in for the Unity engine (not served by any registry): the host's side of the player loop.
// The host calls Frame(dt) once a frame; it runs Starts, Updates, coroutines, Invokes and the
// end-of-frame destroys. Messages are found by name on the most derived class that declares them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Object> toDestroy = new List<Object>();
        static List<Action> nextFrame = new List<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Runs an action at the start of the next frame (how services answer asynchronously).</summary>
        public static void NextFrame(Action action) => nextFrame.Add(action);

        /// <summary>Runs one frame of the given length.</summary>
        public static void Frame(float deltaTime)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var actions = nextFrame;
            nextFrame = new List<Action>();
            foreach (var action in actions)
                Guard(action);
            foreach (var b in LiveBehaviours().Where(b => !b.started).ToList())
                if (b.isActiveAndEnabled && !b.destroyed && !b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            foreach (var b in LiveBehaviours().Where(b => b.started).ToList())
                if (b.isActiveAndEnabled && !b.destroyed)
                    Send(b, "Update");
            foreach (var c in coroutines.ToList())
                if (c.owner.isActiveAndEnabled && !c.owner.destroyed && c.lastFrame != Time.frameCount)
                    Step(c);
            coroutines.RemoveAll(c => c.stack.Count == 0 || c.owner.destroyed);
            foreach (var call in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(call);
                if (!call.owner.destroyed)
                    Send(call.owner, call.method);
            }
            // No FixedUpdate or LateUpdate message is ever sent, unlike Unity's player loop. Unity
            // also calls LateUpdate every frame and FixedUpdate on its fixed step.
            EndOfFrame();
        }

        public static void SendFocus(bool hasFocus) => Broadcast("OnApplicationFocus", hasFocus);
        public static void SendPause(bool paused) => Broadcast("OnApplicationPause", paused);
        public static void Quit() => Broadcast("OnApplicationQuit");

        /// <summary>Destroys every object at once, so a test starts from an empty scene.</summary>
        public static void Reset()
        {
            foreach (var go in GameObject.all.Where(g => g.transform.parent == null).ToList())
                DestroyAtEndOfFrame(go);
            EndOfFrame();
        }

        static void Broadcast(string message, params object[] args)
        {
            foreach (var b in LiveBehaviours().ToList())
                if (b.isActiveAndEnabled)
                    Send(b, message, args);
        }

        static IEnumerable<MonoBehaviour> LiveBehaviours() =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => !b.destroyed);

        internal static void ForEachBehaviour(GameObject go, Action<Behaviour> action)
        {
            foreach (var b in go.components.OfType<Behaviour>().ToList())
                action(b);
            foreach (var child in go.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    ForEachBehaviour(child.gameObject, action);
        }

        internal static void Wake(Component c)
        {
            if (!(c is Behaviour b) || b.destroyed)
                return;
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled && !b.destroyed)
                Send(b, "OnEnable");
        }

        /// <summary>Calls a message on the component; an exception is logged, as Unity does, and does not reach the caller.</summary>
        internal static void Send(Component target, string message, params object[] args)
        {
            var method = FindMessage(target.GetType(), message);
            if (method != null)
                Guard(() => method.Invoke(target, method.GetParameters().Length == 0 ? null : args));
        }

        static MethodInfo FindMessage(Type type, string name)
        {
            if (messages.TryGetValue((type, name), out var found))
                return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
            return messages[(type, name)] = found;
        }

        static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Debug.Write(LogType.Exception, inner.GetType().Name + ": " + inner.Message, inner.StackTrace ?? "");
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        // Runs the coroutine to its next wait: null waits a frame; a yielded IEnumerator runs inside
        // it (an operation handle waits until it is done).
        static void Step(Coroutine c)
        {
            c.lastFrame = Time.frameCount;
            while (c.stack.Count > 0)
            {
                var top = c.stack.Peek();
                bool more = false;
                Guard(() => more = top.MoveNext());
                if (!more)
                {
                    c.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator inner)
                {
                    c.stack.Push(inner);
                    continue;
                }
                // Any other yielded value waits exactly one frame here. A YieldInstruction such as
                // WaitForSeconds therefore does not wait its time as it does in Unity.
                return;
            }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, Time.time + delay));

        internal static void DestroyAtEndOfFrame(Object obj)
        {
            if (obj && !toDestroy.Contains(obj))
                toDestroy.Add(obj);
        }

        static void EndOfFrame()
        {
            var list = toDestroy.ToList();
            toDestroy.Clear();
            foreach (var obj in list)
                if (obj is GameObject go)
                    DestroyTree(go);
                else if (obj is Component c && c)
                    DestroyComponent(c);
        }

        static void DestroyTree(GameObject go)
        {
            if (!go)
                return;
            foreach (var child in go.transform.children.ToList())
                DestroyTree(child.gameObject);
            foreach (var c in go.components.ToList())
                DestroyComponent(c);
            go.transform.parent = null;
            go.destroyed = true;
            GameObject.all.Remove(go);
        }

        static void DestroyComponent(Component c)
        {
            if (c is Behaviour b && b.awoken)
            {
                if (b.enabled && b.gameObject.activeInHierarchy)
                    Send(b, "OnDisable");
                Send(b, "OnDestroy");
            }
            c.destroyed = true;
            c.gameObject.components.Remove(c);
        }
    }
}
