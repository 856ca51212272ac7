/*
 * Exposes three inventory commands on a view model, one to load items and two to add or remove a
 * ConqItemViewModel, each bound to the matching handler of a ConqCharacterInventoryControllerBase.
 * WireCommands, given the controller, builds every command with this view model as its sender.
 * FillCommands then lists the same three commands by name and parameter type for reflection tools.
 * A parent ConqGameCoreViewModel reference is also held, while serialization, unbinding and
 * property listing defer entirely to the base class.
 */
using System.Collections.Generic;

/// <summary>
/// Internal ViewModel which will manage the ConqCharacterInventory Controller
/// </summary>
public class ConqCharacterInventoryViewModel : ConqCharacterInventoryViewModelBase
{
    // CommandsDeclarations ===================================================
    public virtual CommandWithSender<ConqCharacterInventoryViewModel> LoadItems
    {
        get { return _LoadItems; }
        set { _LoadItems = value; }
    }

    public virtual CommandWithSenderAndArgument<ConqCharacterInventoryViewModel, ConqItemViewModel> AddItem
    {
        get { return _AddItem; }
        set { _AddItem = value; }
    }

    public virtual CommandWithSenderAndArgument<ConqCharacterInventoryViewModel, ConqItemViewModel> RemoveItem
    {
        get { return _RemoveItem; }
        set { _RemoveItem = value; }
    }

    
	/// <summary>
	/// Plain field with no change notification, so the setter only stores the reference.
	/// </summary>
	private ConqGameCoreViewModel _ParentConqGameCore;
	public virtual ConqGameCoreViewModel ParentConqGameCore
    {
		get { return _ParentConqGameCore; }
		set { _ParentConqGameCore = value; }
	}

    // OnController Methods ===================================================
    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        // The as cast yields null for any other controller type, and the method-group reads below
        // would then throw, so the controller passed in must derive from
        // ConqCharacterInventoryControllerBase.
        ConqCharacterInventoryControllerBase Controller = controller as ConqCharacterInventoryControllerBase;
        // Each command pairs this view model as sender with the controller's handler of the same
        // name.
        LoadItems = new CommandWithSender<ConqCharacterInventoryViewModel>(this, Controller.LoadItems);
        AddItem = new CommandWithSenderAndArgument<ConqCharacterInventoryViewModel, ConqItemViewModel>(this, Controller.AddItem);
        RemoveItem = new CommandWithSenderAndArgument<ConqCharacterInventoryViewModel, ConqItemViewModel>(this, Controller.RemoveItem);
    }

    // Serialization methods===================================================
    public override void Write(ISerializerStream stream)
    {
        // Only base state is written; the commands and ParentConqGameCore are not serialized here.
        base.Write(stream);
    }

    public override void Read(ISerializerStream stream)
    {
        base.Read(stream);
    }

    // Internal life cycle methods=============================================
    public ConqCharacterInventoryViewModel(ConqCharacterInventoryControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public ConqCharacterInventoryViewModel() { }

    // ViewModelBase Methods ==================================================
    public override void Unbind()
    {
        base.Unbind();
    }

    // Reflection tool methods ================================================
    protected override void FillProperties(List<ViewModelPropertyInfo> list)
    {
        base.FillProperties(list);
    }

    // Reflection tool commands ===============================================
    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);
        // typeof(void) marks LoadItems as taking no argument, unlike AddItem and RemoveItem, which
        // take a ConqItemViewModel.
        list.Add(new ViewModelCommandInfo("LoadItems", LoadItems)
        {
            ParameterType = typeof(void)
        });

        list.Add(new ViewModelCommandInfo("AddItem", AddItem)
        {
            ParameterType = typeof(ConqItemViewModel)
        });

        list.Add(new ViewModelCommandInfo("RemoveItem", RemoveItem)
        {
            ParameterType = typeof(ConqItemViewModel)
        });

    }
}
