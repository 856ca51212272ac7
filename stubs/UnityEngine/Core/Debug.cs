// Stand-in for the engine's UnityEngine.Debug: log lines go to the console (Console.WriteLine).
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Debug, this has no Log method or context-object overloads.
    /// </summary>
    public static class Debug
    {
        static string Text(object message) { return message == null ? "Null" : message.ToString(); }

        public static void LogWarning(object message) { Console.WriteLine("Warning: " + Text(message)); }

        public static void LogError(object message) { Console.WriteLine("Error: " + Text(message)); }

        public static void LogException(Exception exception)
        {
            Console.WriteLine("Exception: " + exception.GetType().Name + ": " + exception.Message + Environment.NewLine + exception.StackTrace);
        }
    }
}
