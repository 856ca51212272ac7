/*
 * Pushes item property changes to overridable hooks. CreateModel resolves the item controller and
 * requests a model through it. After the base bindings, Bind attaches NameChanged, PriceChanged,
 * IDChanged and TypeTagChanged to the matching ConqItem properties. Any attachment whose _Bind
 * flag is cleared is skipped; every flag is true by default.
 */
using UnityEngine;

public class ConqItemViewViewBase : ConqItemViewBase
{
	/// <summary>
	/// The attribute refers to NameChanged, the hook this flag turns on in Bind.
	/// </summary>
	[UFToggleGroup("Name"), UFRequireInstanceMethod("NameChanged"), HideInInspector]
#pragma warning disable 414
	public bool _BindName = true;

	[UFToggleGroup("Price"), UFRequireInstanceMethod("PriceChanged"), HideInInspector]
#pragma warning restore 414

	public bool _BindPrice = true;

	[UFToggleGroup("ID"), UFRequireInstanceMethod("IDChanged"), HideInInspector]
#pragma warning disable 414
	public bool _BindID = true;

	[UFToggleGroup("TypeTag"), UFRequireInstanceMethod("TypeTagChanged"), HideInInspector]
#pragma warning restore 414

	public bool _BindTypeTag = true;

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqItemController>());
	}

	public virtual void NameChanged (string value)
	{
	}

	/// <summary>
	/// Receives the price as an int and does nothing unless overridden.
	/// </summary>
	public virtual void PriceChanged (int value)
	{
	}

	public virtual void IDChanged (string value)
	{
	}

	public virtual void TypeTagChanged (string value)
	{
	}

	public override void Bind ()
	{
		base.Bind();

#pragma warning disable 168, 219
		if (_BindName)
		{
			ViewBindings.BindProperty(this, ConqItem._NameProperty, NameChanged);
		}

		if (_BindPrice)
		{
			ViewBindings.BindProperty(this, ConqItem._PriceProperty, PriceChanged);
		}

		if (_BindID)
		{
			ViewBindings.BindProperty(this, ConqItem._IDProperty, IDChanged);
		}

		if (_BindTypeTag)
		{
			ViewBindings.BindProperty(this, ConqItem._TypeTagProperty, TypeTagChanged);
		}
#pragma warning restore 168, 219
	}
}
