// Stand-in for the Unity engine (not served by any registry): objects, components and the scene graph,
// with Unity's rule that a destroyed object equals null. No rendering; EngineHost runs the lifecycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && !Alive(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static void Destroy(Object obj) => EngineHost.DestroyAtEndOfFrame(obj);
        /// <summary>
        /// The body is empty, while Unity keeps the target alive across later scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static Object FindObjectOfType(Type type) =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components)
                .FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // Only a GameObject can be cloned here, because passing a component fails this cast
            // with InvalidCastException. Unity instead clones the component's whole GameObject and
            // returns the matching component of the copy.
            var go = (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>();
            var clone = go.CloneTree(map);
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            clone.name = go.name + "(Clone)";
            clone.transform.parent = parent;
            clone.Activate();
            return (T)map[original];
        }

        static readonly Type[] engineBases = { typeof(object), typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour) };

        // A script keeps its public and [SerializeField] fields; the engine's own components keep all theirs.
        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (var t = from.GetType(); Array.IndexOf(engineBases, t) < 0; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField)) || !(from is MonoBehaviour))
                        f.SetValue(to, CloneValue(f.GetValue(from), map));
        }

        // Serialized values are copied deeply; references into the cloned hierarchy point at the clones.
        static object CloneValue(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o)
                return map.TryGetValue(o, out var c) ? c : o;
            if (v == null || v is string || v is Delegate || v.GetType().IsValueType)
                return v;
            if (v is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(CloneValue(array.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var item in list)
                    copy.Add(CloneValue(item, map));
                return copy;
            }
            if (!v.GetType().IsDefined(typeof(SerializableAttribute), false))
                return v;
            var clone = Activator.CreateInstance(v.GetType());
            CopyFields(v, clone, map);
            return clone;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; internal set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.Attach(this);
            all.Add(this);
        }

        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Matches the exact name only. Unity also treats a name containing '/' as a path through
        /// the hierarchy, which here finds only an object literally named with the slash.
        /// </summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public T AddComponent<T>() where T : Component
        {
            var c = (Component)Activator.CreateInstance(typeof(T));
            if (c is RectTransform rect)
                return (T)(Component)ReplaceTransform(rect);
            FillSerializableFields(c);
            c.Attach(this);
            if (activeInHierarchy)
                EngineHost.Wake(c);
            return (T)c;
        }

        RectTransform ReplaceTransform(RectTransform rect)
        {
            var old = transform;
            old.destroyed = true;
            rect.Attach(this);
            components.Remove(old);
            components.Remove(rect);
            components.Insert(0, rect);
            rect.localPosition = old.localPosition;
            rect.localRotation = old.localRotation;
            rect.localScale = old.localScale;
            rect.parent = old.parent;
            old.parent = null;
            foreach (var child in old.children.ToList())
                child.parent = rect;
            transform = rect;
            return rect;
        }

        // As Unity's serializer does, a new component's null serializable fields get fresh instances.
        static void FillSerializableFields(Component c)
        {
            foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.GetValue(c) == null && f.FieldType.IsClass && f.FieldType.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(f.FieldType)
                    && f.FieldType != typeof(string) && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            bool was = activeInHierarchy;
            if (value)
            {
                activeSelf = true;
                if (!was)
                    Activate();
            }
            else
            {
                if (was)
                    EngineHost.ForEachBehaviour(this, b => { if (b.enabled) EngineHost.Send(b, "OnDisable"); });
                activeSelf = false;
            }
        }

        internal void Activate()
        {
            if (activeInHierarchy)
                EngineHost.ForEachBehaviour(this, EngineHost.Wake);
        }

        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            var clone = new GameObject(name) { activeSelf = activeSelf };
            map[this] = clone;
            foreach (var c in components.Where(c => !c.destroyed))
            {
                if (c is Transform t)
                {
                    var ct = t is RectTransform ? (Transform)clone.AddComponent<RectTransform>() : clone.transform;
                    ct.CopyFrom(t);
                    map[t] = ct;
                    continue;
                }
                var copy = (Component)Activator.CreateInstance(c.GetType());
                copy.Attach(clone);
                map[c] = copy;
            }
            foreach (var child in transform.children)
                child.gameObject.CloneTree(map).transform.parent = clone.transform;
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal void Attach(GameObject go)
        {
            gameObject = go;
            go.components.Add(this);
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        internal bool awoken, started;
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal int lastFrame;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);

        public void Invoke(string methodName, float time) => EngineHost.Invoke(this, methodName, time);
    }

    public class Transform : Component
    {
        Transform mParent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public Transform parent
        {
            get => mParent;
            // Only the parent links change, and the local position, rotation and scale stay as
            // they were. Unity's parent setter keeps the world position instead and adjusts the
            // local values to match.
            set
            {
                mParent?.children.Remove(this);
                mParent = value;
                value?.children.Add(this);
            }
        }

        internal virtual void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
        }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        public Vector2 sizeDelta { get; set; }
        public Vector2 anchoredPosition { get; set; }
        /// <summary>
        /// The rectangle always starts at 0,0 with sizeDelta as its size. Unity derives it from the
        /// anchors and the pivot, so there its origin is normally offset by minus the pivot times
        /// the size.
        /// </summary>
        public Rect rect => new Rect(0, 0, sizeDelta.x, sizeDelta.y);

        public void SetSizeWithCurrentAnchors(Axis axis, float size) =>
            sizeDelta = axis == Axis.Horizontal ? new Vector2(size, sizeDelta.y) : new Vector2(sizeDelta.x, size);

        internal override void CopyFrom(Transform t)
        {
            base.CopyFrom(t);
            if (t is RectTransform r)
            {
                sizeDelta = r.sizeDelta;
                anchoredPosition = r.anchoredPosition;
            }
        }
    }
}
