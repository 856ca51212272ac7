/*
 * Inventory view model for a character that extends ConqInventoryViewModel with three command
 * fields: loading items, and adding or removing one item. It registers no properties of its own.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqCharacterInventoryViewModelBase : ConqInventoryViewModel
{
    protected CommandWithSender<ConqCharacterInventoryViewModel> _LoadItems;
    /// <summary>
    /// Add and remove carry a ConqItemViewModel as their argument; none of these fields is assigned
    /// in this class.
    /// </summary>
    protected CommandWithSenderAndArgument<ConqCharacterInventoryViewModel, ConqItemViewModel> _AddItem;
    protected CommandWithSenderAndArgument<ConqCharacterInventoryViewModel, ConqItemViewModel> _RemoveItem;

    public ConqCharacterInventoryViewModelBase( ConqCharacterInventoryControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqCharacterInventoryViewModelBase()
    {
    }

    public override void Bind() 
    { 
        base.Bind();
    }
}
