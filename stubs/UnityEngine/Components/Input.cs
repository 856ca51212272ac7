// Stand-in for the engine's UnityEngine.Input (no devices): nothing is pressed unless the stand-in's PressKey says so.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static bool clearQueued;

        /// <summary>True during the frame in which the key went down.</summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        /// <summary>
        /// Stand-in-specific: the key goes down for the next frame (GetKeyDown is true from now until
        /// the end of that frame's LateUpdate).
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
            if (!clearQueued)
            {
                clearQueued = true;
                EngineLoop.OnLateUpdate += ClearKeys;
            }
        }

        private static void ClearKeys()
        {
            EngineLoop.OnLateUpdate -= ClearKeys;
            clearQueued = false;
            keysDown.Clear();
        }
    }
}
