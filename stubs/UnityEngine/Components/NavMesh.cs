// Stand-in for the engine's pre-5.5 UnityEngine.NavMeshAgent and NavMeshObstacle (no nav mesh): the agent walks its transform in a straight line to its destination.
using System.Collections.Generic;
using ReferenceEqualityComparer = System.Collections.Generic.ReferenceEqualityComparer;

namespace UnityEngine
{
    /// <summary>
    /// Every frame (after Update) an agent that is enabled on an active object, has a destination
    /// and is not stopped moves its transform straight toward the destination at <see cref="speed"/>
    /// units per second of scaled time, until it is closer than <see cref="stoppingDistance"/> (or on
    /// the point when that is 0). The whole world counts as nav mesh. Disabling the agent drops its
    /// destination, as the engine does.
    /// </summary>
    public class NavMeshAgent : Behaviour
    {
        private static readonly HashSet<NavMeshAgent> walking = new HashSet<NavMeshAgent>(ReferenceEqualityComparer.Instance);
        private static bool hooked;

        private Vector3 m_Destination;

        /// <summary>Units per second, 3.5 by default.</summary>
        public float speed { get; set; } = 3.5f;

        /// <summary>The agent stops once closer than this to the destination; 0 by default.</summary>
        public float stoppingDistance { get; set; }

        /// <summary>True after Stop until Resume.</summary>
        public bool isStopped { get; set; }

        /// <summary>The agent is on the nav mesh whenever it is enabled on an active object.</summary>
        public bool isOnNavMesh { get { return isActiveAndEnabled; } }

        /// <summary>Straight-line distance to the destination; 0 without one.</summary>
        public float remainingDistance
        {
            get
            {
                if (!Active("GetRemainingDistance") || !walking.Contains(this))
                    return 0f;
                return Vector3.Distance(transform.position, m_Destination);
            }
        }

        /// <summary>Logs an error and returns false when the agent is not active.</summary>
        public bool SetDestination(Vector3 target)
        {
            if (!Active("SetDestination"))
                return false;
            m_Destination = target;
            Hook();
            walking.Add(this);
            return true;
        }

        public void Stop()
        {
            if (Active("Stop"))
                isStopped = true;
        }

        public void Resume()
        {
            if (Active("Resume"))
                isStopped = false;
        }

        private bool Active(string what)
        {
            if (isActiveAndEnabled)
                return true;
            Debug.LogError("\"" + what + "\" can only be called on an active agent that has been placed on a NavMesh.");
            return false;
        }

        private static void Hook()
        {
            if (hooked)
                return;
            hooked = true;
            EngineLoop.OnUpdate += WalkAll;
            EngineLoop.OnReset += () => walking.Clear();
        }

        private static void WalkAll()
        {
            foreach (NavMeshAgent agent in new List<NavMeshAgent>(walking))
            {
                if (agent == null)
                    walking.Remove(agent);
                else
                    agent.Walk(Time.deltaTime);
            }
        }

        internal override void OnEnabledChanged()
        {
            if (!enabled)
                DropPath();
        }

        private void DropPath()
        {
            walking.Remove(this);
        }

        private void Walk(float deltaTime)
        {
            if (!isActiveAndEnabled)
            {
                // An agent disabled, or on an object made inactive, loses its path.
                DropPath();
                return;
            }
            if (isStopped)
                return;
            Vector3 position = transform.position;
            Vector3 toTarget = m_Destination - position;
            float remaining = toTarget.magnitude;
            if (remaining <= 0f || remaining < stoppingDistance)
                return;
            float step = speed * deltaTime;
            transform.position = step >= remaining ? m_Destination : position + toTarget * (step / remaining);
        }
    }

    /// <summary>Only its enabled flag is used.</summary>
    public class NavMeshObstacle : Behaviour
    {
    }
}
