using System.Collections.Generic;

public partial class ConqMapSpotViewModel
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

	#endregion
	#region Commands

	public virtual CommandWithSender<global::ConqMapSpotViewModel> ShowSpotMenu
	{
		get
		{
			return _ShowSpotMenu;
		}

		set
		{
			_ShowSpotMenu = value;
		}
	}

	public virtual CommandWithSender<global::ConqMapSpotViewModel> HideSpotMenu
	{
		get
		{
			return _HideSpotMenu;
		}

		set
		{
			_HideSpotMenu = value;
		}
	}

	#endregion
	#region Update Functions

	protected override void WireCommands(Controller controller)
	{
		var CastedController = controller as ConqMapSpotControllerBase;
		
		ShowSpotMenu = new CommandWithSender<global::ConqMapSpotViewModel>(this, CastedController.ShowSpotMenu);		
		HideSpotMenu = new CommandWithSender<global::ConqMapSpotViewModel>(this, CastedController.HideSpotMenu);		
	}


	#endregion
	#region Serialization

	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
		
		// Only the position is kept; the menu commands come from the controller when it is
		// rebound.
		stream.SerializeVector3("AvatarPosition", AvatarPosition);
	}

	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
		
		AvatarPosition = stream.DeserializeVector3("AvatarPosition");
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
		}

		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);
			list.Add(new ViewModelCommandInfo("ShowSpotMenu", ShowSpotMenu) { ParameterType = typeof(void) } );
			list.Add(new ViewModelCommandInfo("HideSpotMenu", HideSpotMenu) { ParameterType = typeof(void) } );
		}

	#region Partial Hooks

	partial void OnAvatarPositionSet();


	#endregion


}
