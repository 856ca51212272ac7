/*
 * Shop inventory view model that extends ConqInventoryViewModel with a string ShopID property,
 * created in Bind, and an unassigned LoadItems command field.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqShopInventoryViewModelBase : ConqInventoryViewModel
{
    public P<string> _ShopIDProperty;
    protected CommandWithSender<ConqShopInventoryViewModel> _LoadItems;

    public ConqShopInventoryViewModelBase( ConqShopInventoryControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqShopInventoryViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
        _ShopIDProperty = new P<string>( this, "ShopID" );
    }
}
