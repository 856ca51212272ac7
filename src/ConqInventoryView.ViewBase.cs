/*
 * Connects inventory command notifications to overridable hooks. CreateModel resolves the
 * inventory controller from the container and requests a model through it. After the base
 * bindings, Bind registers each of the five Executed methods against its matching command on the
 * ConqInventory model. Each registration depends on its own _Bind flag, which defaults to true, so
 * clearing a flag in the inspector leaves that hook uncalled.
 */
using UnityEngine;

public class ConqInventoryViewViewBase : ConqInventoryViewBase
{
	[UFToggleGroup("ShowItems"), HideInInspector]
#pragma warning disable 414
	public bool _BindShowItems = true;

	[UFToggleGroup("HideItems"), HideInInspector]
#pragma warning restore 414

	public bool _BindHideItems = true;

	[UFToggleGroup("ShowWeapons"), HideInInspector]
#pragma warning disable 414
	public bool _BindShowWeapons = true;

	[UFToggleGroup("ShowArmors"), HideInInspector]
#pragma warning restore 414

	public bool _BindShowArmors = true;

	[UFToggleGroup("ShowAccessaries"), HideInInspector]
#pragma warning disable 414
	public bool _BindShowAccessaries = true;

#pragma warning restore 414

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqInventoryController>());
	}

	/// <summary>
	/// Empty by default and runs after ShowItems executes if the binding was made; override it to
	/// react. The other four Executed hooks behave the same way for their commands.
	/// </summary>
	public virtual void ShowItemsExecuted ()
	{
	}

	public virtual void HideItemsExecuted ()
	{
	}

	public virtual void ShowWeaponsExecuted ()
	{
	}

	public virtual void ShowArmorsExecuted ()
	{
	}

	public virtual void ShowAccessariesExecuted ()
	{
	}

	public override void Bind ()
	{
		base.Bind();

#pragma warning disable 168, 219
		// The flags are checked only while Bind runs, so changing one later neither adds nor
		// removes a binding.
		if (_BindShowItems)
		{
			ViewBindings.BindCommandExecuted(this, ConqInventory.ShowItems, ShowItemsExecuted);
		}

		if (_BindHideItems)
		{
			ViewBindings.BindCommandExecuted(this, ConqInventory.HideItems, HideItemsExecuted);
		}

		if (_BindShowWeapons)
		{
			ViewBindings.BindCommandExecuted(this, ConqInventory.ShowWeapons, ShowWeaponsExecuted);
		}

		if (_BindShowArmors)
		{
			ViewBindings.BindCommandExecuted(this, ConqInventory.ShowArmors, ShowArmorsExecuted);
		}

		if (_BindShowAccessaries)
		{
			ViewBindings.BindCommandExecuted(this, ConqInventory.ShowAccessaries, ShowAccessariesExecuted);
		}
#pragma warning restore 168, 219
	}
}
