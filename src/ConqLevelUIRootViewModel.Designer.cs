using System.Collections.Generic;

public partial class ConqLevelUIRootViewModel
{
	#region Properties

	/// <summary>
	/// Listed as a collection of plain ints, not view models, and it is never saved or loaded.
	/// </summary>
	public virtual ModelCollection<int> PlayerSkillIndexMap
	{
		get
		{
			return _PlayerSkillIndexMapProperty;
		}
	}

	#endregion
	#region Commands

	public virtual CommandWithSender<global::ConqLevelUIRootViewModel> LoseGame
	{
		get
		{
			return _LoseGame;
		}

		set
		{
			_LoseGame = value;
		}
	}

	public virtual CommandWithSender<global::ConqLevelUIRootViewModel> RestartStage
	{
		get
		{
			return _RestartStage;
		}

		set
		{
			_RestartStage = value;
		}
	}

	public virtual CommandWithSender<global::ConqLevelUIRootViewModel> ToMain
	{
		get
		{
			return _ToMain;
		}

		set
		{
			_ToMain = value;
		}
	}

	public virtual CommandWithSender<global::ConqLevelUIRootViewModel> WinGame
	{
		get
		{
			return _WinGame;
		}

		set
		{
			_WinGame = value;
		}
	}

	public virtual CommandWithSenderAndArgument<global::ConqLevelUIRootViewModel, int> FirePlayerSkill
	{
		get
		{
			return _FirePlayerSkill;
		}

		set
		{
			_FirePlayerSkill = value;
		}
	}

	public virtual CommandWithSenderAndArgument<global::ConqLevelUIRootViewModel, int> FireAllySkill
	{
		get
		{
			return _FireAllySkill;
		}

		set
		{
			_FireAllySkill = value;
		}
	}

	#endregion
	#region Update Functions

	protected override void WireCommands(Controller controller)
	{
		// A controller that is not a ConqLevelUIRootControllerBase makes this null, and the first
		// command below then throws.
		var CastedController = controller as ConqLevelUIRootControllerBase;
		
		LoseGame = new CommandWithSender<global::ConqLevelUIRootViewModel>(this, CastedController.LoseGame);		
		RestartStage = new CommandWithSender<global::ConqLevelUIRootViewModel>(this, CastedController.RestartStage);		
		ToMain = new CommandWithSender<global::ConqLevelUIRootViewModel>(this, CastedController.ToMain);		
		WinGame = new CommandWithSender<global::ConqLevelUIRootViewModel>(this, CastedController.WinGame);		
		// Both skill commands take an int argument chosen by the view.
		FirePlayerSkill = new CommandWithSenderAndArgument<global::ConqLevelUIRootViewModel, int>(this, CastedController.FirePlayerSkill);		
		FireAllySkill = new CommandWithSenderAndArgument<global::ConqLevelUIRootViewModel, int>(this, CastedController.FireAllySkill);		
	}


	#endregion
	#region Serialization

	/// <summary>
	/// Nothing on this screen is saved beyond what the base writes.
	/// </summary>
	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
		
	}

	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
		
	}


	#endregion

	#region Leak Workaround

	public override void Unbind()
	{
		base.Unbind();

	}

	#endregion
		protected override void FillProperties(List<ViewModelPropertyInfo> list)
		{
			base.FillProperties(list);
			list.Add(new ViewModelPropertyInfo(_PlayerSkillIndexMapProperty, false, true, false, false));
		}

		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);
			list.Add(new ViewModelCommandInfo("LoseGame", LoseGame) { ParameterType = typeof(void) } );
			list.Add(new ViewModelCommandInfo("RestartStage", RestartStage) { ParameterType = typeof(void) } );
			list.Add(new ViewModelCommandInfo("ToMain", ToMain) { ParameterType = typeof(void) } );
			list.Add(new ViewModelCommandInfo("WinGame", WinGame) { ParameterType = typeof(void) } );
			list.Add(new ViewModelCommandInfo("FirePlayerSkill", FirePlayerSkill) { ParameterType = typeof(int) } );
			list.Add(new ViewModelCommandInfo("FireAllySkill", FireAllySkill) { ParameterType = typeof(int) } );
		}


}
