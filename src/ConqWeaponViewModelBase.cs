/*
 * Weapon item view model that adds nothing to ConqItemViewModel; its constructors and Bind only
 * forward to the base.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqWeaponViewModelBase : ConqItemViewModel
{

    public ConqWeaponViewModelBase( ConqWeaponControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqWeaponViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
    }
}
