// Stand-in for the engine's UnityEngine.Application (no player): the system language, level loading by name, Quit.
using System;
using System.Globalization;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7,
        Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15,
        Greek = 16, Hebrew = 17, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23,
        Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29, Russian = 30,
        SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36, Turkish = 37,
        Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42, Hungarian = 18
    }

    public static class Application
    {
        static SystemLanguage? s_Language;

        // The machine's language; the stand-in lets the host or a test set it. Default: $CONQ_LANGUAGE (a
        // SystemLanguage name), else the current UI culture.
        public static SystemLanguage systemLanguage
        {
            get
            {
                if (s_Language == null) s_Language = DefaultLanguage();
                return s_Language.Value;
            }
            set { s_Language = value; }
        }

        static SystemLanguage DefaultLanguage()
        {
            string env = Environment.GetEnvironmentVariable("CONQ_LANGUAGE");
            SystemLanguage lang;
            if (!string.IsNullOrEmpty(env) && Enum.TryParse(env, true, out lang)) return lang;
            CultureInfo c = CultureInfo.CurrentUICulture;
            switch (c.TwoLetterISOLanguageName)
            {
                case "ko": return SystemLanguage.Korean;
                case "ja": return SystemLanguage.Japanese;
                case "zh": return c.Name.Contains("Hant") || c.Name.EndsWith("TW") || c.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                case "fr": return SystemLanguage.French;
                case "de": return SystemLanguage.German;
                case "es": return SystemLanguage.Spanish;
                case "it": return SystemLanguage.Italian;
                case "pt": return SystemLanguage.Portuguese;
                case "ru": return SystemLanguage.Russian;
                default: return SystemLanguage.English;
            }
        }

        // Ends the game as the engine does: OnApplicationQuit to the scripts, PlayerPrefs saved; EngineLoop.QuitRequested
        // tells the host to stop.
        public static void Quit()
        {
            if (EngineLoop.QuitRequested) return;
            EngineLoop.QuitRequested = true;
            EngineLoop.Quit();
        }

        // No renderer: nothing is captured.
        public static void CaptureScreenshot(string filename) { }

        public static void LoadLevel(string name) { global::UnityEngine.SceneManagement.SceneManager.LoadScene(name, LoadSceneMode.Single); }
        public static string loadedLevelName { get { return global::UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }
    }
}
