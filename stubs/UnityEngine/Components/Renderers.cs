// Stand-in for the engine's renderers and render assets (Renderer, SpriteRenderer, MeshRenderer, TrailRenderer, LineRenderer, Material, Sprite): nothing drawn, they hold what they are given.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Material : Object
    {
        public Material() { }

        /// <summary>A copy of <paramref name="source"/>'s values.</summary>
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTextureScale = source.mainTextureScale;
        }

        public Color color { get; set; } = Color.white;
        public Vector2 mainTextureScale { get; set; } = new Vector2(1f, 1f);
    }

    public class Renderer : Component
    {
        private Material m_Shared;
        private Material m_Instance;
        private int m_InstanceOwnerId;
        private bool m_BoundsSet;
        private Bounds m_Bounds;

        public bool enabled { get; set; } = true;

        public string sortingLayerName { get; set; } = "Default";

        /// <summary>The material in use (this renderer's own copy once <see cref="material"/> was read).</summary>
        public Material sharedMaterial
        {
            get { return m_Instance ?? m_Shared; }
            set { m_Shared = value; m_Instance = null; }
        }

        /// <summary>
        /// This renderer's own copy of its material, made on first use (a clone of a renderer makes
        /// its own copy again).
        /// </summary>
        public Material material
        {
            get
            {
                if (m_Instance == null || m_InstanceOwnerId != GetInstanceID())
                {
                    Material source = sharedMaterial;
                    m_Instance = source != null ? new Material(source) : new Material();
                    m_Instance.name = (source != null ? source.name : "Default-Material") + " (Instance)";
                    m_InstanceOwnerId = GetInstanceID();
                }
                return m_Instance;
            }
            set { m_Instance = value; m_InstanceOwnerId = GetInstanceID(); }
        }

        /// <summary>
        /// World bounds. Nothing is drawn, so they are a point at the transform's position unless set;
        /// once set they stay as set.
        /// </summary>
        public Bounds bounds
        {
            get { return m_BoundsSet ? m_Bounds : new Bounds(transform.position, Vector3.zero); }
            set { m_Bounds = value; m_BoundsSet = true; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    /// <summary>A polyline: its points are held, 2 by default (colours and widths are not kept: nothing reads them).</summary>
    public class LineRenderer : Renderer
    {
        private readonly List<Vector3> positions = new List<Vector3> { Vector3.zero, Vector3.zero };

        public void SetVertexCount(int count)
        {
            if (count < 0)
                count = 0;
            while (positions.Count < count)
                positions.Add(Vector3.zero);
            if (positions.Count > count)
                positions.RemoveRange(count, positions.Count - count);
        }

        /// <summary>An index outside the point count logs an error and changes nothing.</summary>
        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= positions.Count)
            {
                Debug.LogError("LineRenderer.SetPosition index out of bounds!");
                return;
            }
            positions[index] = position;
        }

        public void SetColors(Color start, Color end) { }

        public void SetWidth(float start, float end) { }
    }
}
