/*
 * A stage manager view that adds no behavior of its own: its empty constructor and Bind override
 * only defer to the base class.
 */
using DarkTonic.CoreGameKit;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using UniLinq;

public class CongStageManagerView : CongStageManagerViewViewBase
{
    public CongStageManagerView()
    {
         
    }
    
    public override void Bind()
    {
        base.Bind();
    }
}
