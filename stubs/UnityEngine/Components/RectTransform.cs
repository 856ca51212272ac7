// Stand-in for the engine's UnityEngine.RectTransform (no layout): anchoredPosition is the local x/y position, sizeDelta is held.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        /// <summary>
        /// The local position's x and y (anchors are taken to sit on the parent's pivot); setting it
        /// keeps the local z.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get { Vector3 p = localPosition; return new Vector2(p.x, p.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector2 sizeDelta { get; set; }
    }
}
