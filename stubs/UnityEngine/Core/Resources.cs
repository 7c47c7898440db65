// Stand-in for UnityEngine.Resources and JsonUtility: host prefabs first, else Resources/<path>.json; one instance per path.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;
using UnityEngine.Simulation;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly Dictionary<string, Object> texts = new Dictionary<string, Object>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly string[] art = { "Texture", "Texture2D", "Sprite", "Mesh", "Material", "AudioClip", "Font", "TMP_FontAsset" };
        internal static readonly JsonDocumentOptions Lenient = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };

        static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type systemTypeInstance)
        {
            GameObject prefab = Prefabs.Get(path);
            if (prefab != null)
                return systemTypeInstance.IsInstanceOfType(prefab) ? prefab
                    : typeof(Component).IsAssignableFrom(systemTypeInstance) ? prefab.GetComponent(systemTypeInstance) : null;
            Object asset = systemTypeInstance == typeof(TextAsset) ? null : Cached(cache, path) ?? LoadAsset(path, systemTypeInstance);
            if (asset == null && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) && (asset = Cached(texts, path)) == null && File.Exists(FileOf(path)))
                asset = texts[path] = new TextAsset(File.ReadAllText(FileOf(path))) { name = Path.GetFileName(path) };
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        /// <summary>
        /// An empty body: nothing is released or removed from the path caches here, unlike Unity,
        /// which unloads the asset from memory.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        internal static void Reset()
        {
            foreach (Object o in cache.Values) o.destroyed = true;
            foreach (Object o in texts.Values) o.destroyed = true;
            cache.Clear();
            texts.Clear();
        }

        /// <summary>
        /// Only a .json file in a Resources folder beside the running program is read, whereas
        /// Unity loads assets of any supported type from the project's Resources folders.
        /// </summary>
        static string FileOf(string path) => Path.Combine(Folder, path + ".json");

        static Object Cached(Dictionary<string, Object> from, string path) => from.TryGetValue(path, out Object o) && o != null ? o : null;

        // A JSON object becomes an asset of its "$type", else of the asked type; untyped and without "$type"
        // the file is only a TextAsset (kept apart, so a text load never hides the asset).
        static Object LoadAsset(string path, Type type)
        {
            if (!File.Exists(FileOf(path))) return null;
            using JsonDocument doc = Parse(File.ReadAllText(FileOf(path)));
            if (doc?.RootElement.ValueKind != JsonValueKind.Object) return null;
            Type concrete = doc.RootElement.TryGetProperty("$type", out JsonElement t) ? TypeNamed(t.GetString())
                : type == typeof(Object) ? null : type;
            Object asset = concrete == null ? null : NewAsset(concrete);
            if (asset == null) return null;
            asset.name = Path.GetFileName(path);
            cache[path] = asset;   // before populating: references may cycle back to it
            Serial.FillNulls(Serial.Populate(asset, doc.RootElement, true));
            return asset;
        }

        static JsonDocument Parse(string text)
        {
            try { return JsonDocument.Parse(text, Lenient); }
            catch (JsonException) { return null; }
        }

        internal static Object NewAsset(Type type)
        {
            if (typeof(ScriptableObject).IsAssignableFrom(type)) return ScriptableObject.CreateInstance(type);
            if (type.IsAbstract || typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject))
            {
                Debug.LogWarning("Resources: can't make an asset of type " + type.Name);
                return null;
            }
            return (Object)Serial.FillNulls(Serial.New(type));
        }

        // An Object field's path: the asset (or prefab); else a blank named placeholder for art types.
        internal static Object Reference(string path, Type type)
        {
            Object found = Load(path, type);
            if (found != null) return found;
            bool art = false;
            for (Type t = type; t != null; t = t.BaseType) art |= Array.IndexOf(Resources.art, t.Name) >= 0;
            if (art && !cache.ContainsKey(path) && !File.Exists(FileOf(path)))
            {
                Object placeholder = NewAsset(type);
                placeholder.name = Path.GetFileName(path);
                return cache[path] = placeholder;
            }
            Debug.LogWarning("Resources: no " + type.Name + " at '" + path + "'");
            return null;
        }

        internal static Type TypeNamed(string name)
        {
            if (types.TryGetValue(name, out Type found)) return found;
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try { all = a.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException e) { all = Array.FindAll(e.Types, t => t != null); }
                found = Array.Find(all, t => (t.Name == name || t.FullName == name) && typeof(Object).IsAssignableFrom(t));
                if (found != null) break;
            }
            if (found == null) Debug.LogWarning("Resources: no class named " + name);
            return types[name] = found;
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            using JsonDocument doc = JsonDocument.Parse(json, Resources.Lenient);
            return Serial.FillNulls(Serial.Populate(Serial.New(type), doc.RootElement, false));
        }

        public static string ToJson(object obj)
        {
            if (obj == null) return "";
            using MemoryStream stream = new MemoryStream();
            using (Utf8JsonWriter w = new Utf8JsonWriter(stream)) Serial.Write(w, obj, obj.GetType());
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }
}
