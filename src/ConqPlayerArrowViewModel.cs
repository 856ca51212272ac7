public partial class ConqPlayerArrowViewModel :
	ConqPlayerArrowViewModelBase
{
    /// <summary>
    /// Set by the ConqMainUIRootViewModel.PlayerArrow setter when it receives this arrow; replacing
    /// or nulling that property does not clear it.
    /// </summary>
    private ConqMainUIRootViewModel _ParentConqMainUIRoot;


	public ConqPlayerArrowViewModel(ConqPlayerArrowControllerBase controller, bool initialize = true) : base(controller, initialize)
	{		
	}

	public ConqPlayerArrowViewModel()
	{		
	}

	#region User Code

	#endregion
	public virtual ConqMainUIRootViewModel ParentConqMainUIRoot
	{
		get
		{
			return _ParentConqMainUIRoot;
		}

		set
		{
			_ParentConqMainUIRoot = value;
		}

	}
}
