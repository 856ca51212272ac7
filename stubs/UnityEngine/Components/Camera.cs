// Stand-in for the engine's UnityEngine.Camera (nothing drawn): an orthographic view whose screen maths follow its transform, orthographicSize and the Screen size.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        private float m_Aspect = -1f;

        /// <summary>The first enabled camera on an active object tagged "MainCamera", else null.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.isActiveAndEnabled)
                        return cam;
                }
                return null;
            }
        }

        /// <summary>Half the view height in world units.</summary>
        public float orthographicSize { get; set; } = 5f;

        /// <summary>Width over height: the screen's unless set.</summary>
        public float aspect
        {
            get { return m_Aspect > 0f ? m_Aspect : (float)Screen.width / Screen.height; }
            set { m_Aspect = value; }
        }

        /// <summary>
        /// Screen pixels from the bottom-left corner; z is the distance in front of the camera along
        /// its forward axis.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = orthographicSize;
            float halfWidth = orthographicSize * aspect;
            float vx = (local.x / halfWidth + 1f) * 0.5f;
            float vy = (local.y / halfHeight + 1f) * 0.5f;
            return new Vector3(vx * Screen.width, vy * Screen.height, local.z);
        }
    }
}
