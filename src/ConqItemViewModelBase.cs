/*
 * Item view model base, extended by the weapon, armor and accessory view models. Bind creates six
 * named properties: string ID, Name and TypeTag, and integer Price, Tier and Index.
 */
using System;
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqItemViewModelBase : ViewModel
{
    public P<string> _IDProperty;
    public P<string> _NameProperty;
    public P<int> _PriceProperty;
    public P<string> _TypeTagProperty;
    public P<int> _TierProperty;
    public P<int> _IndexProperty;

    public ConqItemViewModelBase( ConqItemControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqItemViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
        // TypeTag is a plain string property, not an enum, and ID is a string rather than a
        // number.
        _IDProperty = new P<string>( this, "ID" );
        _NameProperty = new P<string>( this, "Name" );
        _PriceProperty = new P<int>( this, "Price" );
        _TypeTagProperty = new P<string>( this, "TypeTag" );
        _TierProperty = new P<int>( this, "Tier" );
        _IndexProperty = new P<int>( this, "Index" );
    }
}
