/// <summary>
/// Treats the bound view model as a character-inventory model by casting ViewModelObject, so the
/// typed property fails with a cast error if a model of another type is attached. CreateModel
/// resolves the character-inventory controller from the container and requests a model through it.
/// ExecuteLoadItems, ExecuteAddItem and ExecuteRemoveItem each run the matching command on that
/// model, and the last two also pass along the given item.
/// </summary>
public class ConqCharacterInventoryViewViewBase : ConqInventoryView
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
