// Stand-in for the engine's UnityEngine.Time: simulated clock advanced by EngineLoop.Step.
namespace UnityEngine
{
    public static class Time
    {
        static float s_TimeScale = 1f;

        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        static double s_Time;
        static double s_UnscaledTime;

        public static float time { get { return (float)s_Time; } }
        public static float unscaledTime { get { return (float)s_UnscaledTime; } }
        public static int frameCount { get; private set; }

        // Timers (WaitForSeconds, Invoke, delayed Destroy) compare with a small tolerance so that steps like 0.1 s
        // reach a due time despite rounding.
        internal const double Tolerance = 1e-5;
        internal static double TimeD { get { return s_Time; } }

        public static float timeScale
        {
            get { return s_TimeScale; }
            set
            {
                if (value < 0f || float.IsNaN(value)) { Debug.LogError("Time.timeScale is out of range: it cannot be negative."); return; }
                s_TimeScale = value;
            }
        }

        internal static void Advance(float dt)
        {
            if (dt < 0f || float.IsNaN(dt)) dt = 0f;
            frameCount++;
            unscaledDeltaTime = dt;
            s_UnscaledTime += dt;
            // Unity caps deltaTime at Time.maximumDeltaTime, a third of a second by default. This
            // stub scales any non-negative step as given.
            deltaTime = dt * s_TimeScale;
            s_Time += (double)dt * s_TimeScale;
        }

        internal static void Reset()
        {
            s_TimeScale = 1f;
            deltaTime = 0f;
            unscaledDeltaTime = 0f;
            s_Time = 0;
            s_UnscaledTime = 0;
            frameCount = 0;
        }
    }
}
