using System.Collections.Generic;

public partial class ConqPlayerArrowViewModel
{
	#region Properties

	public virtual P<UnityEngine.Vector3> AvatarPositionProperty
	{
		get
		{
			return _AvatarPositionProperty;
		}
	}

	public virtual UnityEngine.Vector3 AvatarPosition
	{
		get
		{
			return _AvatarPositionProperty.Value;
		}

		set
		{
			_AvatarPositionProperty.Value = value;
		}
	}
	public virtual P<UnityEngine.Vector3> TargetPositionProperty
	{
		get
		{
			return _TargetPositionProperty;
		}
	}

	public virtual UnityEngine.Vector3 TargetPosition
	{
		get
		{
			return _TargetPositionProperty.Value;
		}

		set
		{
			_TargetPositionProperty.Value = value;
		}
	}

	#endregion
	#region Commands

	public virtual CommandWithSenderAndArgument<global::ConqPlayerArrowViewModel, UnityEngine.Vector3> MoveTo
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

	public virtual CommandWithSenderAndArgument<global::ConqPlayerArrowViewModel, UnityEngine.Vector3> SetInitPosition
	{
		get
		{
			return _SetInitPosition;
		}

		set
		{
			_SetInitPosition = value;
		}
	}

	#endregion
	#region Update Functions

	protected override void WireCommands(Controller controller)
	{
		var CastedController = controller as ConqPlayerArrowControllerBase;
		
		// Both commands take a Vector3 target from the view.
		MoveTo = new CommandWithSenderAndArgument<global::ConqPlayerArrowViewModel, UnityEngine.Vector3>(this, CastedController.MoveTo);		
		SetInitPosition = new CommandWithSenderAndArgument<global::ConqPlayerArrowViewModel, UnityEngine.Vector3>(this, CastedController.SetInitPosition);		
	}


	#endregion
	#region Serialization

	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
		
		// Both positions are saved, so a marker that is still moving comes back with its
		// destination.
		stream.SerializeVector3("AvatarPosition", AvatarPosition);
		stream.SerializeVector3("TargetPosition", TargetPosition);
	}

	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
		
		AvatarPosition = stream.DeserializeVector3("AvatarPosition");
		TargetPosition = stream.DeserializeVector3("TargetPosition");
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
			list.Add(new ViewModelPropertyInfo(_AvatarPositionProperty, false, false, false, false));
			list.Add(new ViewModelPropertyInfo(_TargetPositionProperty, false, false, false, false));
		}

		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);
			list.Add(new ViewModelCommandInfo("MoveTo", MoveTo) { ParameterType = typeof(UnityEngine.Vector3) } );
			list.Add(new ViewModelCommandInfo("SetInitPosition", SetInitPosition) { ParameterType = typeof(UnityEngine.Vector3) } );
		}

	#region Partial Hooks

	partial void OnAvatarPositionSet();
	partial void OnTargetPositionSet();


	#endregion


}
