// Stand-in for the engine's UnityEngine.PlayerPrefs: typed key/values kept in memory, loaded lazily from a text file
// in PlayerPrefs.Folder and written back by Save (and EngineLoop.Quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Unity keeps prefs in a platform store, such as the registry on Windows or a plist on macOS.
    /// This stub keeps them in one tab-separated UTF-8 text file, reads it on first access, and has
    /// Save rewrite it whole through a temporary file.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string FileName = "PlayerPrefs.txt";

        static string s_Folder;
        static Dictionary<string, object> s_Values;   // int, float or string; null until loaded

        // The folder of the prefs file (stand-in setting). Default: $CONQ_PREFS_DIR, else <local app data>/Conq.
        // Setting it drops the in-memory copy, so the next read loads that folder's file.
        public static string Folder
        {
            get
            {
                if (string.IsNullOrEmpty(s_Folder)) s_Folder = DefaultFolder();
                return s_Folder;
            }
            set
            {
                s_Folder = value;
                s_Values = null;
            }
        }

        public static string FilePath { get { return Path.Combine(Folder, FileName); } }

        static string DefaultFolder()
        {
            string env = Environment.GetEnvironmentVariable("CONQ_PREFS_DIR");
            if (!string.IsNullOrEmpty(env)) return env;
            string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            if (string.IsNullOrEmpty(local)) local = Path.GetTempPath();
            return Path.Combine(local, "Conq");
        }

        // Stand-in only: forget the in-memory copy; the next read loads the file again.
        public static void Reload() { s_Values = null; }

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values == null) s_Values = Load();
                return s_Values;
            }
        }

        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

        // The value under key when it was stored with this type, else defaultValue.
        static T Get<T>(string key, T defaultValue)
        {
            object v;
            return key != null && Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        public static bool HasKey(string key) { return key != null && Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (key != null) Values.Remove(key); }

        public static void Save()
        {
            Dictionary<string, object> values = Values;
            StringBuilder sb = new StringBuilder();
            List<string> keys = new List<string>(values.Keys);
            keys.Sort(StringComparer.Ordinal);
            foreach (string key in keys)
            {
                object v = values[key];
                string type, text;
                if (v is int) { type = "int"; text = ((int)v).ToString(CultureInfo.InvariantCulture); }
                else if (v is float) { type = "float"; text = ((float)v).ToString("R", CultureInfo.InvariantCulture); }
                else { type = "string"; text = (string)v; }
                sb.Append(type).Append('\t').Append(Escape(key)).Append('\t').Append(Escape(text)).Append('\n');
            }
            try
            {
                Directory.CreateDirectory(Folder);
                string tmp = FilePath + ".tmp";
                File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
                File.Move(tmp, FilePath, true);
            }
            catch (Exception e)
            {
                Debug.LogError("PlayerPrefs could not be saved to " + FilePath + ": " + e.Message);
            }
        }

        static Dictionary<string, object> Load()
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            string path = FilePath;
            if (!File.Exists(path)) return values;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Length == 0) continue;
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]);
                string text = Unescape(parts[2]);
                switch (parts[0])
                {
                    case "int":
                        int i;
                        if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) values[key] = i;
                        break;
                    case "float":
                        float f;
                        if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) values[key] = f;
                        break;
                    case "string":
                        values[key] = text;
                        break;
                }
            }
            return values;
        }

        static string Escape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
