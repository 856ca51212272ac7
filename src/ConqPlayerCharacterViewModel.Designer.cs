using System.Collections.Generic;

public partial class ConqPlayerCharacterViewModel
{
	#region Properties
	#endregion
	#region Commands

	public virtual CommandWithSenderAndArgument<global::ConqPlayerCharacterViewModel, UnityEngine.Vector3> MoveTo
	{
		get
		{
			return _MoveTo;
		}

		set
		{
			_MoveTo = value;
		}
	}

	#endregion
	#region Update Functions

	protected override void WireCommands(Controller controller)
	{
		// Here the base wiring runs first, so the commands the base class defines are bound as
		// well.
		base.WireCommands(controller);
		var CastedController = controller as ConqPlayerCharacterControllerBase;
		
		MoveTo = new CommandWithSenderAndArgument<global::ConqPlayerCharacterViewModel, UnityEngine.Vector3>(this, CastedController.MoveTo);		
	}


	#endregion
	#region Serialization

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
		}

		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);
			list.Add(new ViewModelCommandInfo("MoveTo", MoveTo) { ParameterType = typeof(UnityEngine.Vector3) } );
		}


}
