public partial class ConqShopInventoryViewModel :
	ConqShopInventoryViewModelBase
{
	/// <summary>
	/// WireCommands runs the base wiring first, then binds LoadItems to this controller's LoadItems
	/// method.
	/// </summary>
	public ConqShopInventoryViewModel(ConqShopInventoryControllerBase controller, bool initialize = true) : base(controller, initialize)
	{		
	}

	public ConqShopInventoryViewModel()
	{		
	}

	#region User Code

	#endregion

}
