/*
 * Forwards one chosen Unity physics or mouse message to a single UnityEvent set in the inspector.
 * Every message handler compares the chosen type with its own enum member and invokes the event
 * only on a match, so all other messages are ignored. The collider or collision argument is never
 * passed on, so listeners cannot tell which object was involved.
 */
using UnityEngine;
using UnityEngine.Events;
public class UnityEventTriggerUtil : MonoBehaviour
{
    /// <summary>
    /// Unity stores enum fields by their numeric value, so inserting or reordering members changes
    /// what existing scenes have selected.
    /// </summary>
    public enum EventType
    {
        OnTriggerEnter,
        OnTriggerExit,
        OnTriggerStay,

        OnCollisionEnter,
        OnCollisionExit,
        OnCollisionStay,

        OnTriggerEnter2D,
        OnTriggerExit2D,
        OnTriggerStay2D,

        OnCollisionEnter2D,
        OnCollisionExit2D,
        OnCollisionStay2D,
        
        OnMouseDown,
        OnMouseUp,
        OnMouseDrag,
        OnMouseEnter,
        OnMouseExit,
        OnMouseOver
    }

    public EventType type;
    public UnityEvent unityEvent;

    /// <summary>
    /// Trigger messages need a collider marked as trigger on one of the objects and a Rigidbody on
    /// at least one of them.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (type == EventType.OnTriggerEnter)
        {
            unityEvent.Invoke();
        }
    }
    
    void OnTriggerExit(Collider other)
    {
        if (type == EventType.OnTriggerExit)
        {
            unityEvent.Invoke();
        }
    }

    void OnTriggerStay(Collider other)
    {
        // Stay messages repeat every physics step while contact lasts, so the event can fire many
        // times.
        if (type == EventType.OnTriggerStay)
        {
            unityEvent.Invoke();
        }
    }

    /// <summary>
    /// Collision messages need non-trigger colliders and a Rigidbody on at least one object.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (type == EventType.OnCollisionEnter)
        {
            unityEvent.Invoke();
        }
    }

    void OnCollisionExit(Collision collision)
    {
        if (type == EventType.OnCollisionExit)
        {
            unityEvent.Invoke();
        }
    }

    void OnCollisionStay(Collision collision)
    {
        if (type == EventType.OnCollisionStay)
        {
            unityEvent.Invoke();
        }
    }

    /// <summary>
    /// The 2D variants come only from 2D colliders and Rigidbody2D; 3D physics never calls them.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (type == EventType.OnTriggerEnter2D)
        {
            unityEvent.Invoke();
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (type == EventType.OnTriggerExit2D)
        {
            unityEvent.Invoke();
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (type == EventType.OnTriggerStay2D)
        {
            unityEvent.Invoke();
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (type == EventType.OnCollisionEnter2D)
        {
            unityEvent.Invoke();
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if (type == EventType.OnCollisionExit2D)
        {
            unityEvent.Invoke();
        }
    }

    void OnCollisionStay2D(Collision2D collision)
    {
        if (type == EventType.OnCollisionStay2D)
        {
            unityEvent.Invoke();
        }
    }
    
    /// <summary>
    /// Mouse messages need a collider on this object for the pointer to hit.
    /// </summary>
    void OnMouseDown()
    {
        if (type == EventType.OnMouseDown)
        {
            unityEvent.Invoke();
        }
    }

    void OnMouseUp()
    {
        if (type == EventType.OnMouseUp)
        {
            unityEvent.Invoke();
        }
    }

    /// <summary>
    /// OnMouseDrag repeats every frame while the button stays held after a press on this object.
    /// </summary>
    void OnMouseDrag()
    {
        if (type == EventType.OnMouseDrag)
        {
            unityEvent.Invoke();
        }
    }

    void OnMouseEnter()
    {
        if (type == EventType.OnMouseEnter)
        {
            unityEvent.Invoke();
        }
    }

    /// <summary>
    /// OnMouseOver repeats every frame while the pointer stays over the collider.
    /// </summary>
    void OnMouseOver()
    {
        if (type == EventType.OnMouseOver)
        {
            unityEvent.Invoke();
        }
    }

    void OnMouseExit()
    {
        if (type == EventType.OnMouseExit)
        {
            unityEvent.Invoke();
        }
    }
}
