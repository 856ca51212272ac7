public partial class ConqPlayerCharacterViewModel :
	ConqPlayerCharacterViewModelBase
{
	/// <summary>
	/// WireCommands runs the base wiring first, then binds MoveTo to this controller's MoveTo
	/// method.
	/// </summary>
	public ConqPlayerCharacterViewModel(ConqPlayerCharacterControllerBase controller, bool initialize = true) : base(controller, initialize)
	{		
	}

	public ConqPlayerCharacterViewModel()
	{		
	}

	#region User Code

	#endregion

}
