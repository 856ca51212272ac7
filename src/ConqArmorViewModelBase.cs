/*
 * Armor item view model that adds nothing to ConqItemViewModel; its constructors and Bind only
 * forward to the base.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqArmorViewModelBase : ConqItemViewModel
{

    public ConqArmorViewModelBase( ConqArmorControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqArmorViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
    }
}
