// Stand-in for the engine's UnityEngine.Screen (no window): a screen size the host may set, 1280x720 by default.
namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>Pixels; settable in the stand-in.</summary>
        public static int width { get; set; } = 1280;
        /// <summary>Pixels; settable in the stand-in.</summary>
        public static int height { get; set; } = 720;
    }
}
