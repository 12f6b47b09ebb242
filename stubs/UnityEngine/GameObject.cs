// Stand-in for Unity's GameObject: components, tags, activation and the scene look-ups.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        // Prefabs registered with Resources are assets: not in the scene, never woken or updated.
        internal bool isAsset;

        /// <summary>
        /// Any string is accepted here, while Unity throws when the tag is not defined in the
        /// project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Bind(transform);
            PlayerLoop.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => !destroyed && active
            && (transform.parent == null ? !isAsset : transform.parent.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component c = Attach(type);
            if (activeInHierarchy) PlayerLoop.Wake(c);
            return c;
        }

        internal Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Bind(c);
            PlayerLoop.components.Add(c);
            return c;
        }

        void Bind(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default;
        }

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) PlayerLoop.Activate(this, was);
        }

        static IEnumerable<GameObject> Live => PlayerLoop.objects.Where(o => o.activeInHierarchy);

        /// <summary>
        /// Matches the exact name only, while Unity's Find also takes a slash-separated path
        /// through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Live.FirstOrDefault(o => o.name == name);
        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Live.FirstOrDefault(o => o.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Live.Where(o => o.tag == tag).ToArray();
    }
}
