// Stand-in for the engine's UnityEngine.Animator (no animation runs): it only remembers what it was told.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>The state a layer was last told to play.</summary>
    public struct AnimatorStateInfo
    {
        private readonly string stateName;

        internal AnimatorStateInfo(string stateName)
        {
            this.stateName = stateName;
        }

        /// <summary>True when the layer's current state has this name.</summary>
        public bool IsName(string name)
        {
            return stateName != null && stateName == name;
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        private readonly Dictionary<string, bool> triggers = new Dictionary<string, bool>();
        private readonly Dictionary<int, string> states = new Dictionary<int, string>();

        /// <summary>Playback speed, 1 by default.</summary>
        public float speed { get; set; } = 1f;

        /// <summary>Remembers <paramref name="stateName"/> as the layer's current state.</summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            states[layer < 0 ? 0 : layer] = stateName;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            string name;
            states.TryGetValue(layerIndex, out name);
            return new AnimatorStateInfo(name);
        }

        public void SetFloat(string name, float value) { floats[name] = value; }

        /// <summary>0 for a parameter never set.</summary>
        public float GetFloat(string name)
        {
            float v;
            return floats.TryGetValue(name, out v) ? v : 0f;
        }

        /// <summary>Nothing reads integer parameters back: no state machine runs.</summary>
        public void SetInteger(string name, int value) { }

        /// <summary>The trigger stays set, since no state machine runs to consume it.</summary>
        public void SetTrigger(string name) { triggers[name] = true; }

        /// <summary>Stand-in-specific: whether SetTrigger was called with this name.</summary>
        public bool IsTriggerSet(string name) { return triggers.ContainsKey(name); }

        /// <summary>Nothing reads layer weights back: no animation is blended.</summary>
        public void SetLayerWeight(int layerIndex, float weight) { }
    }
}
