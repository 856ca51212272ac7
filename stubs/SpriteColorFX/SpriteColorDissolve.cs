// Stand-in for SpriteColorFX's SpriteColorFX.SpriteColorDissolve (a renderer effect; nothing drawn): it only holds the
// dissolve amount the game tweens.
using UnityEngine;

namespace SpriteColorFX
{
    public class SpriteColorDissolve : MonoBehaviour
    {
        /// <summary>0 = fully shown, 1 = fully dissolved.</summary>
        public float dissolveAmount;
    }
}
