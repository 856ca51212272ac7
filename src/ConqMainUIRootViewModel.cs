public partial class ConqMainUIRootViewModel :
	ConqMainUIRootViewModelBase
{
	/// <summary>
	/// WireCommands binds ToBattle, GroundTouched and ToStart to this controller's same-named
	/// methods.
	/// </summary>
	public ConqMainUIRootViewModel(ConqMainUIRootControllerBase controller, bool initialize = true) : base(controller, initialize)
	{		
	}

	public ConqMainUIRootViewModel()
	{		
	}

	#region User Code

	#endregion

}
