// Stand-in for the engine's UnityEngine.EventSystems event data (BaseEventData, PointerEventData, RaycastResult): plain holders.
namespace UnityEngine.EventSystems
{
    /// <summary>What a pointer ray hit: the object and the world point.</summary>
    public struct RaycastResult
    {
        public GameObject gameObject;
        public Vector3 worldPosition;
    }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        /// <summary>The hit under the pointer now.</summary>
        public RaycastResult pointerCurrentRaycast { get; set; }
        /// <summary>The hit where the pointer went down.</summary>
        public RaycastResult pointerPressRaycast { get; set; }
    }
}
