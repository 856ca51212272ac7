/// <summary>
/// Binds to the same character-inventory model type and controller as the character inventory view.
/// Its typed property casts ViewModelObject, so a model of another type fails when it is read.
/// CreateModel requests the model through the resolved controller. The three Execute methods run
/// LoadItems, AddItem or RemoveItem on that model, and the item-taking ones forward their argument.
/// </summary>
public class ConqSellInventoryViewViewBase : ConqInventoryView
{
	public ConqCharacterInventoryViewModel ConqCharacterInventory
	{
		get
		{
			return (ConqCharacterInventoryViewModel)ViewModelObject;
		}
		set
		{
			ViewModelObject = value;
		}
	}

	public override System.Type ViewModelType
	{
		get
		{
			return typeof(ConqCharacterInventoryViewModel);
		}
	}

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqCharacterInventoryController>());
	}

	public override void Bind ()
	{
		base.Bind();

#pragma warning disable 168, 219
#pragma warning restore 168, 219
	}

	protected override void InitializeViewModel (ViewModel viewModel)
	{
		base.InitializeViewModel(viewModel);
	}

	public virtual void ExecuteLoadItems ()
	{
		ExecuteCommand(ConqCharacterInventory.LoadItems);
	}

	public virtual void ExecuteAddItem (ConqItemViewModel conqItem)
	{
		ExecuteCommand(ConqCharacterInventory.AddItem, conqItem);
	}

	public virtual void ExecuteRemoveItem (ConqItemViewModel conqItem)
	{
		ExecuteCommand(ConqCharacterInventory.RemoveItem, conqItem);
	}
}
