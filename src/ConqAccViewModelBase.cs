/*
 * Accessory item view model that adds nothing to ConqItemViewModel; its constructors and Bind only
 * forward to the base.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqAccViewModelBase : ConqItemViewModel
{

    public ConqAccViewModelBase( ConqAccControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqAccViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
    }
}
