// Stand-in for uFrame's ViewComponent: a MonoBehaviour beside a ViewBase that works on the same view model; the
// view calls its Bind(view) when the view binds (a component added after that binds itself in its Awake).
using UnityEngine;

public class ViewComponent : MonoBehaviour
{
    [System.NonSerialized] ViewBase m_View;
    [System.NonSerialized] internal ViewBase m_BoundView;

    /// <summary>The view on the same GameObject.</summary>
    public ViewBase View
    {
        get
        {
            if (m_View == null) m_View = GetComponent<ViewBase>();
            return m_View;
        }
        set { m_View = value; }
    }

    /// <summary>A component added after its view has bound binds itself here.</summary>
    public virtual void Awake()
    {
        if (m_View == null) m_View = GetComponent<ViewBase>();
        if (m_View != null && m_View.IsBound && !ReferenceEquals(m_BoundView, m_View))
        {
            m_BoundView = m_View;
            Bind(m_View);
        }
    }

    /// <summary>Called by the view once it has bound to its view model.</summary>
    public virtual void Bind(ViewBase view)
    {
        m_View = view;
    }

    /// <summary>Called by the view when it unbinds.</summary>
    public virtual void Unbind(ViewBase view)
    {
    }
}
