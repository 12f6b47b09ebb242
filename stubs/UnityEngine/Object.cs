// Stand-in for Unity's UnityEngine.Object: names, destruction (deferred, and a destroyed object
// compares equal to null) and Instantiate, which clones a whole hierarchy.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static bool operator ==(Object x, Object y) => IsNull(x) ? IsNull(y) : !IsNull(y) && ReferenceEquals(x, y);
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Returns only the name here, while Unity's ToString adds the type in parentheses after
        /// it.
        /// </summary>
        public override string ToString() => name;

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj)) PlayerLoop.destroyQueue.Add((obj, Time.time + t));
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            Transform root = copy is GameObject g ? g.transform : ((Component)copy).transform;
            root.position = position;
            root.rotation = rotation;
            return copy;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)Instantiate((Object)original, position, rotation);

        public static T Instantiate<T>(T original) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            GameObject source = original is GameObject g ? g : ((Component)(Object)original).gameObject;
            GameObject clone = CloneTree(source, map);
            clone.name = source.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component from && pair.Value is Component to && !(from is Transform)) CopyFields(from, to, map);
            PlayerLoop.Activate(clone);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = clone;
            map[source.transform] = clone.transform;
            // Only the root's scale is copied here, so a clone from Instantiate(original) starts
            // at the origin with identity rotation, while Unity keeps the original's position and
            // rotation.
            clone.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
                if (!(c is Transform)) map[c] = clone.Attach(c.GetType());
            foreach (Transform child in source.transform.children)
            {
                GameObject sub = CloneTree(child.gameObject, map);
                sub.transform.SetParentRaw(clone.transform);
                sub.transform.localPosition = child.localPosition;
                sub.transform.localRotation = child.localRotation;
            }
            return clone;
        }

        // Unity copies what it serializes: every field of its own components, the public fields of scripts.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (engine || f.IsPublic) f.SetValue(to, Map(f.GetValue(from), map));
            }
        }

        static object Map(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (value is Array a)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Map(copy.GetValue(i), map), i);
                return copy;
            }
            return value;
        }
    }
}
