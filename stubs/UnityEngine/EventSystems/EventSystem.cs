// Stand-in for the engine's UnityEngine.EventSystems.EventSystem (no input module): the host and tests deliver pointer events with Click and Drag.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        /// <summary>The first enabled event system.</summary>
        public static EventSystem current { get; set; }

        protected override void OnEnable()
        {
            if (current == null)
                current = this;
        }

        protected override void OnDisable()
        {
            if (current == this)
                current = null;
        }

        /// <summary>
        /// Stand-in-specific: a tap on <paramref name="target"/> at <paramref name="worldPoint"/>
        /// (default: the target's position), the ray hitting the target. As the engine does, pointer
        /// down goes to the nearest object from the target up through its parents that has an
        /// enabled down handler (to every such component there); that object, or else the nearest
        /// click handler, is "pressed" and gets pointer up, and the click when it is also the
        /// nearest click handler. Button and Toggle are click handlers, so this clicks a button
        /// (onClick, if interactable) and flips a toggle. A handler's exception is logged and the
        /// other handlers still run. Nothing happens for a missing or inactive target.
        /// </summary>
        public static void Click(GameObject target, Vector3? worldPoint = null)
        {
            if (target == null || !target.activeInHierarchy)
                return;
            Vector3 point = worldPoint ?? target.transform.position;
            PointerEventData data = NewPointer(target, point);

            GameObject pressed = Press(target, data);
            ExecuteOn<IPointerUpHandler>(pressed, data, (h, d) => h.OnPointerUp(d));
            if (pressed != null && pressed == FindHandler<IPointerClickHandler>(target))
                ExecuteOn<IPointerClickHandler>(pressed, data, (h, d) => h.OnPointerClick(d));
        }

        /// <summary>
        /// Stand-in-specific: a press on <paramref name="target"/> at <paramref name="fromWorld"/>, a
        /// drag in <paramref name="steps"/> equal moves to <paramref name="toWorld"/> and a release
        /// there, all in one go (no frames pass): pointer down, begin drag, drag per step, pointer
        /// up, end drag; no click. Every ray is taken to hit <paramref name="releaseOver"/>
        /// (default: the target) once the pointer has moved, and the target where it went down.
        /// </summary>
        public static void Drag(GameObject target, Vector3 fromWorld, Vector3 toWorld, int steps = 1, GameObject releaseOver = null)
        {
            if (target == null || !target.activeInHierarchy)
                return;
            if (steps < 1)
                steps = 1;
            GameObject over = releaseOver ?? target;
            PointerEventData data = NewPointer(target, fromWorld);

            GameObject pressed = Press(target, data);
            GameObject dragged = FindHandler<IDragHandler>(target);
            ExecuteOn<IBeginDragHandler>(dragged, data, (h, d) => h.OnBeginDrag(d));
            for (int i = 1; i <= steps; i++)
            {
                Vector3 p = Vector3.Lerp(fromWorld, toWorld, (float)i / steps);
                SetCurrent(data, over, p);
                ExecuteOn<IDragHandler>(dragged, data, (h, d) => h.OnDrag(d));
            }
            ExecuteOn<IPointerUpHandler>(pressed, data, (h, d) => h.OnPointerUp(d));
            ExecuteOn<IEndDragHandler>(dragged, data, (h, d) => h.OnEndDrag(d));
        }

        /// <summary>
        /// Pointer down goes up the hierarchy; the pressed object is the one that took it, else the
        /// nearest click handler. Pointer up and click then go to that object only.
        /// </summary>
        private static GameObject Press(GameObject target, PointerEventData data)
        {
            GameObject pressed = FindHandler<IPointerDownHandler>(target);
            ExecuteOn<IPointerDownHandler>(pressed, data, (h, d) => h.OnPointerDown(d));
            return pressed ?? FindHandler<IPointerClickHandler>(target);
        }

        private static PointerEventData NewPointer(GameObject target, Vector3 point)
        {
            PointerEventData data = new PointerEventData(current);
            data.pointerPressRaycast = new RaycastResult { gameObject = target, worldPosition = point };
            SetCurrent(data, target, point);
            return data;
        }

        private static void SetCurrent(PointerEventData data, GameObject over, Vector3 point)
        {
            data.pointerCurrentRaycast = new RaycastResult { gameObject = over, worldPosition = point };
        }

        /// <summary>The nearest object from <paramref name="go"/> upward with a live handler of T.</summary>
        private static GameObject FindHandler<T>(GameObject go) where T : class, IEventSystemHandler
        {
            Transform t = go != null ? go.transform : null;
            while (t != null)
            {
                if (Handlers<T>(t.gameObject).Count > 0)
                    return t.gameObject;
                t = t.parent;
            }
            return null;
        }

        private static List<T> Handlers<T>(GameObject go) where T : class, IEventSystemHandler
        {
            List<T> found = new List<T>();
            if (go == null || !go.activeInHierarchy)
                return found;
            foreach (Component c in go.GetComponents<Component>())
            {
                T h = c as T;
                if (h == null)
                    continue;
                Behaviour b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled)
                    continue;
                found.Add(h);
            }
            return found;
        }

        /// <summary>Sends the event to every live handler of T on <paramref name="go"/>.</summary>
        private static void ExecuteOn<T>(GameObject go, PointerEventData data, System.Action<T, PointerEventData> call) where T : class, IEventSystemHandler
        {
            if (go == null)
                return;
            foreach (T h in Handlers<T>(go))
            {
                try
                {
                    call(h, data);
                }
                catch (System.Exception e)
                {
                    // The engine logs a handler's exception and goes on with the others.
                    Debug.LogException(e);
                }
            }
        }
    }
}
