// Stand-in for the Unity engine (UnityEngine): objects, components and the messages the engine
// sends, with only the members the game's scripts call. Nothing is drawn, simulated or loaded.
// A host (a test or the example) does the scene's part: it builds the objects, sets their fields
// before activating them, and sends Start, Update and the input, physics and animation events with
// SendMessage. Time.Advance, the host's clock, is the one member Unity has not.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object Instantiate(Object original)
        {
            GameObject go = original as GameObject;
            return go != null ? go.Clone() : original.Copy();
        }

        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            // Only a GameObject is handled here, so a component passed in is kept, unlike Unity,
            // which removes it. The object is deactivated at once and dropped from Find's list,
            // whereas Unity destroys it after the frame and runs OnDestroy.
            if (go != null)
            {
                go.SetActive(false);
                GameObject.all.Remove(go);
            }
        }

        // There is one scene and nothing unloads it.
        public static void DontDestroyOnLoad(Object target) { }

        internal Object Copy() { return (Object)MemberwiseClone(); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeSelf) GameObject.Send(this, value ? "OnEnable" : "OnDisable", null);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) { Time.Schedule(this, methodName, time); }

        public void CancelInvoke(string methodName) { Time.Cancel(this, methodName); }

        // Runs the routine to its end at once: nothing here waits.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

        // Activating runs Awake (the first time) and OnEnable on the object's scripts; deactivating
        // runs OnDisable.
        public void SetActive(bool value)
        {
            // Only this object's own scripts are woken or disabled, not its children's, unlike
            // Unity, where activity passes down the hierarchy.
            if (active == value) return;
            active = value;
            foreach (Behaviour b in components.OfType<Behaviour>().ToList())
            {
                if (value) Wake(b);
                else if (b.enabled) Send(b, "OnDisable", null);
            }
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (active && c is Behaviour) Wake((Behaviour)c);
            return c;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        // Calls the method of that name on each script of the object, with the value when it
        // takes one.
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no script takes is dropped silently, unlike Unity, whose default
            // option logs an error.
            foreach (Component c in components.ToList()) Send(c, methodName, value);
        }

        public static GameObject Find(string name)
        {
            return all.LastOrDefault(g => g.active && g.name == name);
        }

        internal GameObject Clone()
        {
            // Children are not copied, unlike Unity, which copies the whole hierarchy.
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, active = false };
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            foreach (Component c in components.Where(c => c != transform))
            {
                Component cc = (Component)c.Copy();
                cc.gameObject = copy;
                if (cc is Behaviour) ((Behaviour)cc).awoken = false;
                copy.components.Add(cc);
            }
            copy.SetActive(active);
            return copy;
        }

        static void Wake(Behaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake", null);
            }
            if (b.enabled) Send(b, "OnEnable", null);
        }

        internal static void Send(Component c, string methodName, object value)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(methodName, flags);
                if (m == null) continue;
                try
                {
                    m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                // Setting the parent leaves localPosition unchanged, unlike Unity's parent setter,
                // which keeps the world position.
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }
    }

    // The game's clock. Invoke schedules on it; the host advances it, which runs what falls due,
    // in order.
    public static class Time
    {
        static float now;
        static readonly List<Tuple<float, MonoBehaviour, string>> pending = new List<Tuple<float, MonoBehaviour, string>>();

        public static float time { get { return now; } }

        internal static void Schedule(MonoBehaviour target, string methodName, float delay)
        {
            pending.Add(Tuple.Create(now + delay, target, methodName));
        }

        internal static void Cancel(MonoBehaviour target, string methodName)
        {
            pending.RemoveAll(p => p.Item2 == target && p.Item3 == methodName);
        }

        public static void Advance(float seconds)
        {
            float end = now + seconds;
            Tuple<float, MonoBehaviour, string> next;
            while ((next = pending.Where(p => p.Item1 <= end).OrderBy(p => p.Item1).FirstOrDefault()) != null)
            {
                pending.Remove(next);
                now = next.Item1;
                GameObject.Send(next.Item2, next.Item3, null);
            }
            now = end;
        }
    }
}
