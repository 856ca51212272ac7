using System.Collections.Generic;
using System.Linq;

public partial class ConqInventoryViewModel
{
	#region Properties

	public virtual P<string> TagProperty
	{
		get
		{
			return _TagProperty;
		}
	}

	public virtual string Tag
	{
		get
		{
			return _TagProperty.Value;
		}

		set
		{
			_TagProperty.Value = value;
		}
	}
	public virtual ModelCollection<global::ConqItemViewModel> WeaponItems
	{
		get
		{
			return _WeaponItemsProperty;
		}
	}
	public virtual ModelCollection<global::ConqItemViewModel> ArmorItems
	{
		get
		{
			return _ArmorItemsProperty;
		}
	}
	public virtual ModelCollection<global::ConqItemViewModel> AccItems
	{
		get
		{
			return _AccItemsProperty;
		}
	}
	public virtual ModelCollection<global::ConqItemViewModel> AllItems
	{
		get
		{
			return _AllItemsProperty;
		}
	}

	#endregion
	#region Commands

	public virtual CommandWithSenderAndArgument<global::ConqInventoryViewModel, string> ShowItems
	{
		get
		{
			return _ShowItems;
		}

		set
		{
			_ShowItems = value;
		}
	}

	public virtual CommandWithSender<global::ConqInventoryViewModel> HideItems
	{
		get
		{
			return _HideItems;
		}

		set
		{
			_HideItems = value;
		}
	}

	public virtual CommandWithSender<global::ConqInventoryViewModel> ShowWeapons
	{
		get
		{
			return _ShowWeapons;
		}

		set
		{
			_ShowWeapons = value;
		}
	}

	public virtual CommandWithSender<global::ConqInventoryViewModel> ShowArmors
	{
		get
		{
			return _ShowArmors;
		}

		set
		{
			_ShowArmors = value;
		}
	}

	public virtual CommandWithSender<global::ConqInventoryViewModel> ShowAccessaries
	{
		get
		{
			return _ShowAccessaries;
		}

		set
		{
			_ShowAccessaries = value;
		}
	}

	#endregion
	#region Update Functions

	protected override void WireCommands(Controller controller)
	{
		// With an `as` cast, a controller of the wrong type gives null, and the first command
		// built after it then throws a NullReferenceException.
		var CastedController = controller as ConqInventoryControllerBase;
		
		ShowItems = new CommandWithSenderAndArgument<global::ConqInventoryViewModel, string>(this, CastedController.ShowItems);		
		HideItems = new CommandWithSender<global::ConqInventoryViewModel>(this, CastedController.HideItems);		
		ShowWeapons = new CommandWithSender<global::ConqInventoryViewModel>(this, CastedController.ShowWeapons);		
		ShowArmors = new CommandWithSender<global::ConqInventoryViewModel>(this, CastedController.ShowArmors);		
		ShowAccessaries = new CommandWithSender<global::ConqInventoryViewModel>(this, CastedController.ShowAccessaries);		
	}


	#endregion
	#region Serialization

	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
		
		// Tag is always written, while the item lists are written only on a deep save.
		stream.SerializeString("Tag", Tag);
		// On a shallow stream the lists are skipped entirely, so Read must check the same flag to
		// keep the keys in step.
		if (stream.DeepSerialize)
		{
			stream.SerializeArray("WeaponItems", WeaponItems);
		}
		if (stream.DeepSerialize)
		{
			stream.SerializeArray("ArmorItems", ArmorItems);
		}
		if (stream.DeepSerialize)
		{
			stream.SerializeArray("AccItems", AccItems);
		}
		if (stream.DeepSerialize)
		{
			stream.SerializeArray("AllItems", AllItems);
		}
	}

	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
		
		Tag = stream.DeserializeString("Tag");
		if (stream.DeepSerialize)
		{
			// Clearing before adding stops a repeated load from duplicating items. The AddRange
			// then raises CollectionChanged, and that re-links each item's parent.
			WeaponItems.Clear();
			WeaponItems.AddRange(stream.DeserializeObjectArray<global::ConqItemViewModel>("WeaponItems"));
		}
		if (stream.DeepSerialize)
		{
			ArmorItems.Clear();
			ArmorItems.AddRange(stream.DeserializeObjectArray<global::ConqItemViewModel>("ArmorItems"));
		}
		if (stream.DeepSerialize)
		{
			AccItems.Clear();
			AccItems.AddRange(stream.DeserializeObjectArray<global::ConqItemViewModel>("AccItems"));
		}
		if (stream.DeepSerialize)
		{
			// AllItems is read last, so an item that is also in a typed list ends up with this
			// inventory as its parent either way.
			AllItems.Clear();
			AllItems.AddRange(stream.DeserializeObjectArray<global::ConqItemViewModel>("AllItems"));
		}
	}


	#endregion

	#region Leak Workaround

	/// <summary>
	/// Removes the collection handlers this view model added, so the collections no longer hold a
	/// reference to it after unbinding.
	/// </summary>
	public override void Unbind()
	{
		base.Unbind();

		_WeaponItemsProperty.CollectionChanged -= WeaponItemsCollectionChanged;		
		_ArmorItemsProperty.CollectionChanged -= ArmorItemsCollectionChanged;		
		_AccItemsProperty.CollectionChanged -= AccItemsCollectionChanged;		
		_AllItemsProperty.CollectionChanged -= AllItemsCollectionChanged;		
	}

	#endregion
		protected override void FillProperties(List<ViewModelPropertyInfo> list)
		{
			base.FillProperties(list);
			list.Add(new ViewModelPropertyInfo(_TagProperty, false, false, false, false));
			// The two true flags mark this as a collection of view models.
			list.Add(new ViewModelPropertyInfo(_WeaponItemsProperty, true, true, false, false));
			list.Add(new ViewModelPropertyInfo(_ArmorItemsProperty, true, true, false, false));
			list.Add(new ViewModelPropertyInfo(_AccItemsProperty, true, true, false, false));
			list.Add(new ViewModelPropertyInfo(_AllItemsProperty, true, true, false, false));
		}

		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);
			// ShowItems is the only inventory command that takes an argument, a string.
			list.Add(new ViewModelCommandInfo("ShowItems", ShowItems) { ParameterType = typeof(string) } );
			list.Add(new ViewModelCommandInfo("HideItems", HideItems) { ParameterType = typeof(void) } );
			list.Add(new ViewModelCommandInfo("ShowWeapons", ShowWeapons) { ParameterType = typeof(void) } );
			list.Add(new ViewModelCommandInfo("ShowArmors", ShowArmors) { ParameterType = typeof(void) } );
			list.Add(new ViewModelCommandInfo("ShowAccessaries", ShowAccessaries) { ParameterType = typeof(void) } );
		}

	#region Partial Hooks

	partial void OnTagSet();

	protected override void WeaponItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
	{
		// Only NewItems is read; on a Reset or Remove event NewItems can be null, and there is
		// then nothing to link.
		if (args.NewItems == null) return;
		foreach (var item in args.NewItems.OfType<global::ConqItemViewModel>())
		{
			item.ParentConqInventory = this;
		}
	}

	protected override void ArmorItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
	{
		if (args.NewItems == null) return;
		foreach (var item in args.NewItems.OfType<global::ConqItemViewModel>())
		{
			item.ParentConqInventory = this;
		}
	}

	protected override void AccItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
	{
		if (args.NewItems == null) return;
		foreach (var item in args.NewItems.OfType<global::ConqItemViewModel>())
		{
			item.ParentConqInventory = this;
		}
	}

	protected override void AllItemsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
	{
		if (args.NewItems == null) return;
		foreach (var item in args.NewItems.OfType<global::ConqItemViewModel>())
		{
			item.ParentConqInventory = this;
		}
	}


	#endregion


}
