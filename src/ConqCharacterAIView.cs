/*
 * An abstract character AI view that overrides OnChaseVictim only to call the base implementation,
 * leaving derived classes to extend it.
 */
using DarkTonic.CoreGameKit;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using UniLinq;

public abstract class ConqCharacterAIView : ConqCharacterAIViewViewBase
{
    protected ConqCharacterAIView()
    {
         
    }

    public override void OnChaseVictim()
    {
        base.OnChaseVictim();
    }
}
