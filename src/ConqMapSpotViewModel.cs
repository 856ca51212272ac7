public partial class ConqMapSpotViewModel :
	ConqMapSpotViewModelBase
{
    /// <summary>
    /// Set by ConqMainUIRootViewModel when this spot is added to its Spots collection; removing the
    /// spot leaves the link in place.
    /// </summary>
    private ConqMainUIRootViewModel _ParentConqMainUIRoot;


	public ConqMapSpotViewModel(ConqMapSpotControllerBase controller, bool initialize = true) : base(controller, initialize)
	{		
	}

	public ConqMapSpotViewModel()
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
