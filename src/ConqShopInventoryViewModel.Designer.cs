using System.Collections.Generic;

public partial class ConqShopInventoryViewModel
{
	#region Properties

	public virtual P<string> ShopIDProperty
	{
		get
		{
			return _ShopIDProperty;
		}
	}

	public virtual string ShopID
	{
		get
		{
			return _ShopIDProperty.Value;
		}

		set
		{
			_ShopIDProperty.Value = value;
		}
	}

	#endregion
	#region Commands

	public virtual CommandWithSender<global::ConqShopInventoryViewModel> LoadItems
	{
		get
		{
			return _LoadItems;
		}

		set
		{
			_LoadItems = value;
		}
	}

	#endregion
	#region Update Functions

	protected override void WireCommands(Controller controller)
	{
		// The base inventory commands get bound first, then LoadItems is added to them.
		base.WireCommands(controller);
		var CastedController = controller as ConqShopInventoryControllerBase;
		
		LoadItems = new CommandWithSender<global::ConqShopInventoryViewModel>(this, CastedController.LoadItems);		
	}


	#endregion
	#region Serialization

	public override void Write(ISerializerStream stream)
	{
		base.Write(stream);
		
		// ShopID is saved on every write after the base inventory's fields, and Read takes them
		// back in the same order.
		stream.SerializeString("ShopID", ShopID);
	}

	public override void Read(ISerializerStream stream)
	{
		base.Read(stream);
		
		ShopID = stream.DeserializeString("ShopID");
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
			// Registered after the base properties, so the shop ID comes after the inherited lists
			// in the property list.
			list.Add(new ViewModelPropertyInfo(_ShopIDProperty, false, false, false, false));
		}

		protected override void FillCommands(List<ViewModelCommandInfo> list)
		{
			base.FillCommands(list);
			list.Add(new ViewModelCommandInfo("LoadItems", LoadItems) { ParameterType = typeof(void) } );
		}


}
