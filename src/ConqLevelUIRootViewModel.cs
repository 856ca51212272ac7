public partial class ConqLevelUIRootViewModel :
	ConqLevelUIRootViewModelBase
{
	/// <summary>
	/// WireCommands binds each of the six commands to this controller's same-named methods.
	/// </summary>
	public ConqLevelUIRootViewModel(ConqLevelUIRootControllerBase controller, bool initialize = true) : base(controller, initialize)
	{		
	}

	public ConqLevelUIRootViewModel()
	{		
	}

	#region User Code

	#endregion

}
