// Stand-in for the engine's colliders and collision data (no physics runs): Collider with bounds, BoxCollider, Collider2D, Collision, Collision2D.
namespace UnityEngine
{
    public class Collider : Component
    {
        /// <summary>World bounds: a point at the transform's position for a plain collider.</summary>
        public virtual Bounds bounds
        {
            get { return new Bounds(transform.position, Vector3.zero); }
        }
    }

    /// <summary>A box of <see cref="size"/> around <see cref="center"/> (local), scaled and moved with the transform.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

        public override Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                Vector3 worldSize = new Vector3(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y), Mathf.Abs(size.z * s.z));
                return new Bounds(transform.TransformPoint(center), worldSize);
            }
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision
    {
    }

    public class Collision2D
    {
    }
}
