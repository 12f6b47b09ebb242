// The Unity player's frame loop, which the host drives: messages found by name (private ones too,
// the most derived declaration only), activation, Start before the first Update, coroutines,
// Invoke, deferred Destroy and the scene's objects. Not a Unity API; the stand-in's own engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<(MonoBehaviour target, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<(Object target, float at)> destroyQueue = new List<(Object, float)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static bool loading;

        /// <summary>Called each frame after the coroutines (DOTween's tweens run here).</summary>
        public static event Action<float> Tick;
        /// <summary>Every exception a message, coroutine or Invoke threw, as Unity logs them.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Empties the scene and resets time, as loading a new scene does.</summary>
        public static void Reset()
        {
            foreach (GameObject o in objects) o.destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            objects.Clear();
            components.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            Resources.registered.Clear();
            Errors.Clear();
            Tick = null;
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.timeScale = 1f;
        }

        /// <summary>Builds a scene: every object exists before the first Awake, as when Unity loads one.</summary>
        public static void Load(Action build)
        {
            loading = true;
            try { build(); }
            finally { loading = false; }
            foreach (Component c in components.ToArray())
                if (c.gameObject.activeInHierarchy) Wake(c);
        }

        public static IEnumerable<GameObject> SceneObjects => objects.Where(o => !o.destroyed && !IsAsset(o));

        static bool IsAsset(GameObject o)
        {
            for (Transform t = o.transform; t != null; t = t.parent)
                if (t.gameObject.isAsset) return true;
            return false;
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
                if (found != null) break;
            }
            return methods[(type, name, parameters)] = found;
        }

        /// <summary>Sends a message to one component, if it declares it; errors are logged, as Unity does.</summary>
        public static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m = FindMethod(c.GetType(), message, args.Length);
            if (m == null) return;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Log(e.InnerException); }
        }

        static void Log(Exception e)
        {
            Errors.Add(e);
            Console.WriteLine("Error: " + e);
        }

        /// <summary>Sends a message to every live script, as OnApplicationPause and OnApplicationQuit are.</summary>
        public static void Broadcast(string message, params object[] args)
        {
            foreach (MonoBehaviour b in Live()) Send(b, message, args);
        }

        static IEnumerable<MonoBehaviour> Live() => components.ToArray().OfType<MonoBehaviour>()
            .Where(b => !b.destroyed && b.awoken && b.gameObject.activeInHierarchy);

        internal static void Wake(Component c)
        {
            if (loading || !(c is MonoBehaviour b)) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        // Called when the object's activeInHierarchy changed (from `was`), or for a fresh clone.
        internal static void Activate(GameObject o, bool was = false)
        {
            bool now = o.activeInHierarchy;
            if (now == was) return;
            foreach (Component c in o.components.ToArray())
            {
                if (now) Wake(c);
                else if (c is MonoBehaviour b && b.awoken)
                {
                    Send(b, "OnDisable");
                    b.StopAllCoroutines();
                }
            }
            foreach (Transform child in o.transform.children.ToArray())
                if (child.gameObject.active) Activate(child.gameObject, was);
        }

        /// <summary>Runs one frame of `seconds` unscaled time.</summary>
        public static void Step(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;

            // Scripts made during a Start start in the same frame, before any Update.
            for (bool fresh = true; fresh;)
            {
                fresh = false;
                foreach (MonoBehaviour b in Live())
                    if (!b.started)
                    {
                        fresh = b.started = true;
                        Send(b, "Start");
                    }
            }
            foreach (MonoBehaviour b in Live())
                if (b.started) Send(b, "Update");

            foreach (var call in invokes.Where(i => i.at <= Time.time + 1e-4f).ToArray())
            {
                invokes.Remove(call);
                if (call.target) Send(call.target, call.method);
            }

            foreach (MonoBehaviour b in Live())
                foreach (Coroutine co in b.coroutines.ToArray())
                {
                    if (co.done) b.coroutines.Remove(co);
                    else if (co.Ready && b && b.gameObject.activeInHierarchy)
                    {
                        try { co.Resume(); }
                        catch (Exception e) { co.done = true; Log(e); }
                    }
                }

            try { Tick?.Invoke(Time.deltaTime); }
            catch (Exception e) { Log(e); }

            foreach (Rigidbody2D body in components.OfType<Rigidbody2D>().ToArray())
                if (body && body.gameObject.activeInHierarchy) body.transform.position += (Vector3)(body.velocity * Time.deltaTime);

            foreach (MonoBehaviour b in Live())
                if (b.started) Send(b, "LateUpdate");

            foreach (var item in destroyQueue.Where(d => d.at <= Time.time + 1e-4f).ToArray())
            {
                destroyQueue.Remove(item);
                Destroy(item.target);
            }
        }

        static void Destroy(Object target)
        {
            if (!target) return;
            GameObject o = target as GameObject;
            if (o == null)
            {
                target.destroyed = true;
                return;
            }
            if (o.activeInHierarchy)
            {
                o.SetActive(false);
                o.active = true;
            }
            o.transform.SetParentRaw(null);
            DestroyTree(o);
        }

        static void DestroyTree(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            foreach (Component c in o.components)
            {
                c.destroyed = true;
                components.Remove(c);
            }
            foreach (Transform child in o.transform.children) DestroyTree(child.gameObject);
        }
    }
}
