using System.Collections.Generic;
using System.Linq;

public partial class ConqMainUIRootViewModel
{
	#region Properties

	public virtual P<global::ConqPlayerArrowViewModel> PlayerArrowProperty
	{
		get
		{
			return _PlayerArrowProperty;
		}
	}

	public virtual global::ConqPlayerArrowViewModel PlayerArrow
	{
		get
		{
			return _PlayerArrowProperty.Value;
		}

		set
		{
			// The value is stored first and the back-link set after, so a listener reacting to the
			// change may still see the old parent. A null marker leaves any earlier marker's
			// parent unchanged.
			_PlayerArrowProperty.Value = value;
			if(value != null)
				value.ParentConqMainUIRoot = this;
		}
	}
	public virtual P<string> TargetStageNameProperty
	{
		get
		{
			return _TargetStageNameProperty;
		}
	}

	public virtual string TargetStageName
	{
		get
		{
			return _TargetStageNameProperty.Value;
		}

		set
		{
			_TargetStageNameProperty.Value = value;
		}
	}
	public virtual ModelCollection<global::ConqMapSpotViewModel> Spots
	{
		get
		{
			return _SpotsProperty;
		}
	}

	#endregion
	#region Commands

	public virtual CommandWithSenderAndArgument<global::ConqMainUIRootViewModel, string> ToBattle
	{
		get
		{
			return _ToBattle;
		}

		set
		{
			_ToBattle = value;
		}
	}

	public virtual CommandWithSenderAndArgument<global::ConqMainUIRootViewModel, UnityEngine.Vector3> GroundTouched
	{
		get
		{
			return _GroundTouched;
		}

		set
		{
			_GroundTouched = value;
		}
	}

	public virtual CommandWithSender<global::ConqMainUIRootViewModel> ToStart
	{
		get
		{
			return _ToStart;
		}

		set
		{
			_ToStart = value;
		}
	}

	#endregion
	#region Update Functions

	protected override void WireCommands(Controller controller)
	{
		var CastedController = controller as ConqMainUIRootControllerBase;
		
		ToBattle = new CommandWithSenderAndArgument<global::ConqMainUIRootViewModel, string>(this, CastedController.ToBattle);		
		GroundTouched = new CommandWithSenderAndArgument<global::ConqMainUIRootViewModel, UnityEngine.Vector3>(this, CastedController.GroundTouched);		
		ToStart = new CommandWithSender<global::ConqMainUIRootViewModel>(this, CastedController.ToStart);		
	}


	#endregion
	#region Serialization

	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
		
		// The marker and the spots are saved only on a deep save; the stage name is saved on every
		// save.
		if (stream.DeepSerialize)
		{
			stream.SerializeObject("PlayerArrow", PlayerArrow);
		}
		stream.SerializeString("TargetStageName", TargetStageName);
		if (stream.DeepSerialize)
		{
			stream.SerializeArray("Spots", Spots);
		}
	}

	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
		
		if (stream.DeepSerialize)
		{
			// Going through the property setter re-links the loaded marker to this root.
			PlayerArrow = stream.DeserializeObject<global::ConqPlayerArrowViewModel>("PlayerArrow");
		}
		TargetStageName = stream.DeserializeString("TargetStageName");
		if (stream.DeepSerialize)
		{
			// AddRange raises CollectionChanged, and SpotsCollectionChanged uses it to give each
			// loaded spot its parent.
			Spots.Clear();
			Spots.AddRange(stream.DeserializeObjectArray<global::ConqMapSpotViewModel>("Spots"));
		}
	}


	#endregion

	#region Leak Workaround

	public override void Unbind()
	{
		base.Unbind();

		// Only the Spots handler is detached, because the marker is a single property, not a
		// collection.
		_SpotsProperty.CollectionChanged -= SpotsCollectionChanged;		
	}

	#endregion
		protected override void FillProperties(List<ViewModelPropertyInfo> list)
		{
			base.FillProperties(list);
			// Marked as a view model but not a collection, so binding treats it as a single child.
			list.Add(new ViewModelPropertyInfo(_PlayerArrowProperty, true, false, false, false));
			list.Add(new ViewModelPropertyInfo(_TargetStageNameProperty, false, false, false, false));
			list.Add(new ViewModelPropertyInfo(_SpotsProperty, true, true, false, false));
		}

		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);
			list.Add(new ViewModelCommandInfo("ToBattle", ToBattle) { ParameterType = typeof(string) } );
			list.Add(new ViewModelCommandInfo("GroundTouched", GroundTouched) { ParameterType = typeof(UnityEngine.Vector3) } );
			list.Add(new ViewModelCommandInfo("ToStart", ToStart) { ParameterType = typeof(void) } );
		}

	#region Partial Hooks

	partial void OnPlayerArrowSet();
	partial void OnTargetStageNameSet();

	protected override void SpotsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
	{
		// Remove and Reset events carry no new items, so there is nothing to link.
		if (args.NewItems == null) return;
		foreach (var item in args.NewItems.OfType<global::ConqMapSpotViewModel>())
		{
			item.ParentConqMainUIRoot = this;
		}
	}


	#endregion


}
