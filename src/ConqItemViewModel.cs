public partial class ConqItemViewModel :
	ConqItemViewModelBase
{
    /// <summary>
    /// Set by ConqInventoryViewModel when this item is added to any of its four item collections;
    /// removing the item does not clear it.
    /// </summary>
    private ConqInventoryViewModel _ParentConqInventory;

    private ConqCharacterInventoryViewModel _ParentConqCharacterInventory;


	/// <summary>
	/// WireCommands for this type binds nothing, so the controller adds no commands here.
	/// </summary>
	public ConqItemViewModel(ConqItemControllerBase controller, bool initialize = true) : base(controller, initialize)
	{		
	}

	public ConqItemViewModel()
	{		
	}

	#region User Code

	#endregion
	public virtual ConqInventoryViewModel ParentConqInventory
	{
		get
		{
			return _ParentConqInventory;
		}

		set
		{
			_ParentConqInventory = value;
		}

	}

	public virtual ConqCharacterInventoryViewModel ParentConqCharacterInventory
	{
		get
		{
			return _ParentConqCharacterInventory;
		}

		set
		{
			_ParentConqCharacterInventory = value;
		}

	}
}
