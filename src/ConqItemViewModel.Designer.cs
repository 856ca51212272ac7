using System.Collections.Generic;

public partial class ConqItemViewModel
{
	#region Properties

	public virtual P<string> IDProperty
	{
		get
		{
			return _IDProperty;
		}
	}

	public virtual string ID
	{
		get
		{
			return _IDProperty.Value;
		}

		set
		{
			_IDProperty.Value = value;
		}
	}
	public virtual P<string> NameProperty
	{
		get
		{
			return _NameProperty;
		}
	}

	public virtual string Name
	{
		get
		{
			return _NameProperty.Value;
		}

		set
		{
			_NameProperty.Value = value;
		}
	}
	public virtual P<int> PriceProperty
	{
		get
		{
			return _PriceProperty;
		}
	}

	public virtual int Price
	{
		get
		{
			return _PriceProperty.Value;
		}

		set
		{
			_PriceProperty.Value = value;
		}
	}
	public virtual P<string> TypeTagProperty
	{
		get
		{
			return _TypeTagProperty;
		}
	}

	public virtual string TypeTag
	{
		get
		{
			return _TypeTagProperty.Value;
		}

		set
		{
			_TypeTagProperty.Value = value;
		}
	}
	public virtual P<int> TierProperty
	{
		get
		{
			return _TierProperty;
		}
	}

	public virtual int Tier
	{
		get
		{
			return _TierProperty.Value;
		}

		set
		{
			_TierProperty.Value = value;
		}
	}
	public virtual P<int> IndexProperty
	{
		get
		{
			return _IndexProperty;
		}
	}

	public virtual int Index
	{
		get
		{
			return _IndexProperty.Value;
		}

		set
		{
			_IndexProperty.Value = value;
		}
	}

	#endregion
	#region Commands
	#endregion
	#region Update Functions

	/// <summary>
	/// Items have no commands, so nothing is bound to the controller.
	/// </summary>
	protected override void WireCommands(Controller controller)
	{
	}


	#endregion
	#region Serialization

	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
		
		// Fields are written and read under matching keys, so a rename has to be made in both
		// Write and Read or saved data will not load.
		stream.SerializeString("ID", ID);
		stream.SerializeString("Name", Name);
		stream.SerializeInt("Price", Price);
		stream.SerializeString("TypeTag", TypeTag);
		stream.SerializeInt("Tier", Tier);
		stream.SerializeInt("Index", Index);
	}

	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
		
		ID = stream.DeserializeString("ID");
		Name = stream.DeserializeString("Name");
		// Price, Tier and Index are written as ints, with no range check on either side.
		Price = stream.DeserializeInt("Price");
		TypeTag = stream.DeserializeString("TypeTag");
		Tier = stream.DeserializeInt("Tier");
		Index = stream.DeserializeInt("Index");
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
			list.Add(new ViewModelPropertyInfo(_IDProperty, false, false, false, false));
			list.Add(new ViewModelPropertyInfo(_NameProperty, false, false, false, false));
			list.Add(new ViewModelPropertyInfo(_PriceProperty, false, false, false, false));
			list.Add(new ViewModelPropertyInfo(_TypeTagProperty, false, false, false, false));
			list.Add(new ViewModelPropertyInfo(_TierProperty, false, false, false, false));
			list.Add(new ViewModelPropertyInfo(_IndexProperty, false, false, false, false));
		}

		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);
		}

	#region Partial Hooks

	partial void OnIDSet();
	partial void OnNameSet();
	partial void OnPriceSet();
	partial void OnTypeTagSet();
	partial void OnTierSet();
	partial void OnIndexSet();


	#endregion


}
