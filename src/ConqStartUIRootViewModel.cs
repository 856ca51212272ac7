/*
 * A start screen root view model with no state of its own, only five commands. WireCommands binds
 * each command to the same-named controller handler, with this view model as sender. FillCommands
 * publishes the commands by name along with their parameter type. Write, Read, Unbind and
 * FillProperties only defer to the base.
 */
using DarkTonic.CoreGameKit;
using System;
using System.Collections.Generic;
using UniLinq;
using UnityEngine;

public class ConqStartUIRootViewModel : ConqStartUIRootViewModelBase
{
	public ConqStartUIRootViewModel(ConqStartUIRootControllerBase controller, bool initialize = true) : base(controller, initialize)
	{
	}

	public ConqStartUIRootViewModel()
	{
	}

	public virtual CommandWithSender<ConqStartUIRootViewModel> ToMain
	{
		get { return _ToMain; }
		set 
		{
			_ToMain = value;
		}
	}

	public virtual CommandWithSenderAndArgument<ConqStartUIRootViewModel, string> LoadSavedData
	{
		get { return _LoadSavedData; }
		set 
		{
			_LoadSavedData = value;
		}
	}

	public virtual CommandWithSender<ConqStartUIRootViewModel> LoadDefaultData
	{
		get { return _LoadDefaultData; }
		set 
		{
			_LoadDefaultData = value;
		}
	}

	public virtual CommandWithSender<ConqStartUIRootViewModel> ToOpening
	{
		get { return _ToOpening; }
		set 
		{
			_ToOpening = value;
		}
	}

	public virtual CommandWithSender<ConqStartUIRootViewModel> ToTutorial
	{
		get { return _ToTutorial; }
		set 
		{
			_ToTutorial = value;
		}
	}

	protected override void WireCommands(Controller controller)
	{
		// The controller must derive from ConqStartUIRootControllerBase. Otherwise the cast yields
		// null and taking its handler methods on the next lines throws.
		var castedController = controller as ConqStartUIRootControllerBase;
		ToMain = new CommandWithSender<ConqStartUIRootViewModel>(this, castedController.ToMain);
		// This is the only command that takes an argument: a string passed through to the
		// controller's LoadSavedData handler.
		LoadSavedData = new CommandWithSenderAndArgument<ConqStartUIRootViewModel, string>(this, castedController.LoadSavedData);
		LoadDefaultData = new CommandWithSender<ConqStartUIRootViewModel>(this, castedController.LoadDefaultData);
		ToOpening = new CommandWithSender<ConqStartUIRootViewModel>(this, castedController.ToOpening);
		ToTutorial = new CommandWithSender<ConqStartUIRootViewModel>(this, castedController.ToTutorial);
	}

	//Serializable Binders
	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
	}

	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
	}

	public override void Unbind()
	{
		base.Unbind();
	}

	protected override void FillProperties(List<ViewModelPropertyInfo> list)
	{
		base.FillProperties(list);
	}

	protected override void FillCommands(List<ViewModelCommandInfo> list)
	{
		base.FillCommands(list);
		// Names must match the command properties. ParameterType typeof(void) marks commands
		// without an argument, while LoadSavedData is listed with string to match its wiring
		// above.
		list.Add(new ViewModelCommandInfo("ToMain", ToMain) { ParameterType = typeof(void) });
		list.Add(new ViewModelCommandInfo("LoadSavedData", LoadSavedData) { ParameterType = typeof(string) });
		list.Add(new ViewModelCommandInfo("LoadDefaultData", LoadDefaultData) { ParameterType = typeof(void) });
		list.Add(new ViewModelCommandInfo("ToOpening", ToOpening) { ParameterType = typeof(void) });
		list.Add(new ViewModelCommandInfo("ToTutorial", ToTutorial) { ParameterType = typeof(void) });
	}
}
