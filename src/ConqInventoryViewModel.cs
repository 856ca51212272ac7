public partial class ConqInventoryViewModel :
	ConqInventoryViewModelBase
{
	/// <summary>
	/// WireCommands binds all five commands, such as ShowItems, to this controller's same-named
	/// methods.
	/// </summary>
	public ConqInventoryViewModel(ConqInventoryControllerBase controller, bool initialize = true) : base(controller, initialize)
	{		
	}

	public ConqInventoryViewModel()
	{		
	}

	#region User Code

	#endregion

}
