// Stand-in for Unity's Resources: prefabs that the scene registers under a path, else a TextAsset
// read from Resources/<path>.* beside the game's assembly.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

        // Makes the object a prefab (an asset outside the scene) loaded under the path.
        public static void Register(string path, GameObject prefab)
        {
            prefab.isAsset = true;
            registered[path] = prefab;
        }

        public static T Load<T>(string path) where T : Object => Load(path) as T;

        public static Object Load(string path)
        {
            if (registered.TryGetValue(path, out Object found)) return found;
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
            string stem = Path.GetFileName(path);
            if (!Directory.Exists(dir)) return null;
            foreach (string file in Directory.GetFiles(dir, stem + ".*"))
                return new TextAsset { name = stem, text = File.ReadAllText(file) };
            return null;
        }
    }
}
