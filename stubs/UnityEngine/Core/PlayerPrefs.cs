// Stand-in for UnityEngine.PlayerPrefs: a JSON file of key -> int/float/string, read lazily, written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string filePath;
        static Dictionary<string, object> data;
        static readonly JsonSerializerOptions Relaxed = new JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public static string FilePath
        {
            get => filePath ?? Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.json";
            set { filePath = value; data = null; }
        }

        internal static void Reload() => data = null;

        static Dictionary<string, object> Data
        {
            get
            {
                if (data != null) return data;
                data = new Dictionary<string, object>();
                if (!File.Exists(FilePath)) return data;
                using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(FilePath));
                foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                {
                    JsonElement v = p.Value;
                    if (v.ValueKind == JsonValueKind.String) data[p.Name] = v.GetString();
                    else if (v.ValueKind == JsonValueKind.Number)
                        data[p.Name] = v.TryGetInt32(out int i) && v.GetRawText().IndexOfAny(new[] { '.', 'e', 'E' }) < 0 ? i : (object)v.GetSingle();
                }
                return data;
            }
        }

        // Floats are written with a decimal point so they read back as floats.
        static void Write()
        {
            StringBuilder sb = new StringBuilder("{\n");
            int n = 0;
            foreach (KeyValuePair<string, object> p in data)
            {
                string value = p.Value is string s ? JsonSerializer.Serialize(s, Relaxed)
                    : p.Value is float f ? (float.IsFinite(f) ? f.ToString("R", CultureInfo.InvariantCulture) : "0") : p.Value.ToString();
                if (p.Value is float && value.IndexOfAny(new[] { '.', 'E' }) < 0) value += ".0";
                sb.Append("  ").Append(JsonSerializer.Serialize(p.Key, Relaxed)).Append(": ").Append(value).Append(++n < data.Count ? ",\n" : "\n");
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            Directory.CreateDirectory(dir);
            File.WriteAllText(FilePath, sb.Append("}\n").ToString());
        }

        static void Set(string key, object value)
        {
            Data[key] = value;
            Write();
        }

        public static int GetInt(string key, int defaultValue = 0) => Data.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f)
            => Data.TryGetValue(key, out object v) ? v is float f ? f : v is int i ? i : defaultValue : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Data.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
        public static bool HasKey(string key) => Data.ContainsKey(key);

        public static void DeleteAll()
        {
            Data.Clear();
            Write();
        }

        /// <summary>
        /// Save does nothing in this stub because every set and DeleteAll already writes the file,
        /// unlike Unity, which writes its preferences to disk on Save or when the application
        /// quits.
        /// </summary>
        public static void Save() { }
    }
}
