/*
 * Shared inventory view model, extended by the character and shop inventories. Bind creates a
 * string Tag property and four item collections for weapons, armor, accessories and all items,
 * each wired to an empty virtual change handler. Command fields declare showing items by a string
 * argument, hiding them, and showing each category; none is assigned here.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqInventoryViewModelBase : ViewModel
{
    public P<string> _TagProperty;
    /// <summary>
    /// All four collections use the base ConqItemViewModel element type, so an item's category is
    /// set by which collection holds it, not by its type.
    /// </summary>
    public ModelCollection<ConqItemViewModel> _WeaponItemsProperty;
    public ModelCollection<ConqItemViewModel> _ArmorItemsProperty;
    public ModelCollection<ConqItemViewModel> _AccItemsProperty;
    public ModelCollection<ConqItemViewModel> _AllItemsProperty;
    /// <summary>
    /// ShowItems is the only command here that takes an argument, a string.
    /// </summary>
    protected CommandWithSenderAndArgument<ConqInventoryViewModel, string> _ShowItems;
    protected CommandWithSender<ConqInventoryViewModel> _HideItems;
    protected CommandWithSender<ConqInventoryViewModel> _ShowWeapons;
    protected CommandWithSender<ConqInventoryViewModel> _ShowArmors;
    protected CommandWithSender<ConqInventoryViewModel> _ShowAccessaries;

    public ConqInventoryViewModelBase( ConqInventoryControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqInventoryViewModelBase()
    {
    }

    public override void Bind() 
    { 
        // Base binding runs first; Tag and the collections are null until this point.
        base.Bind();
        _TagProperty = new P<string>( this, "Tag" );
        _WeaponItemsProperty = new ModelCollection<ConqItemViewModel>( this, "WeaponItems" );
        // Each subscription follows the creation of its collection; a subclass overrides the
        // matching handler to react to later changes.
        _WeaponItemsProperty.CollectionChanged += WeaponItemsCollectionChanged;
        _ArmorItemsProperty = new ModelCollection<ConqItemViewModel>( this, "ArmorItems" );
        _ArmorItemsProperty.CollectionChanged += ArmorItemsCollectionChanged;
        _AccItemsProperty = new ModelCollection<ConqItemViewModel>( this, "AccItems" );
        _AccItemsProperty.CollectionChanged += AccItemsCollectionChanged;
        _AllItemsProperty = new ModelCollection<ConqItemViewModel>( this, "AllItems" );
        _AllItemsProperty.CollectionChanged += AllItemsCollectionChanged;
    }

    protected virtual void WeaponItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }

    protected virtual void ArmorItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }

    protected virtual void AccItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }

    /// <summary>
    /// AllItems has its own handler, and nothing in this class keeps it in step with the three
    /// category collections.
    /// </summary>
    protected virtual void AllItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }
}
