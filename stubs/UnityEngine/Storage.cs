// Stand-ins for Unity's PlayerPrefs (kept in a file that the PLAYERPREFS_FILE setting names,
// player.prefs in the working folder by default) and JsonUtility (public fields, System.Text.Json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> keys;
        static string loadedFrom;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "player.prefs";

        static Dictionary<string, string> Keys
        {
            get
            {
                if (keys == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    keys = File.Exists(loadedFrom) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(loadedFrom)) : new Dictionary<string, string>();
                }
                return keys;
            }
        }

        public static bool HasKey(string key) => Keys.ContainsKey(key);
        public static string GetString(string key) => Keys.TryGetValue(key, out string value) ? value : "";
        public static void SetString(string key, string value) => Keys[key] = value;
        public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Keys));
    }

    public static class JsonUtility
    {
        /// <summary>
        /// Only public instance fields are read and written here, while Unity's JsonUtility also
        /// handles private fields marked SerializeField.
        /// </summary>
        static FieldInfo[] Fields(object obj) => obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);

        public static string ToJson(object obj)
        {
            var values = new Dictionary<string, object>();
            foreach (FieldInfo f in Fields(obj)) values[f.Name] = f.GetValue(obj);
            return JsonSerializer.Serialize(values);
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using JsonDocument doc = JsonDocument.Parse(json);
            foreach (FieldInfo f in Fields(objectToOverwrite))
                if (doc.RootElement.TryGetProperty(f.Name, out JsonElement value))
                    f.SetValue(objectToOverwrite, value.Deserialize(f.FieldType));
        }
    }
}
