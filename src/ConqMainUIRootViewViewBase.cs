/*
 * Mirrors the root model's Spots collection as child views and forwards TargetStageName changes to
 * a hook. CreateModel resolves the main UI root controller. After the base bindings, Bind sets up
 * the collection binding and the property binding, and each binding is made only when its flag is
 * set.
 */
using UnityEngine;

public class ConqMainUIRootViewViewBase : ConqMainUIRootViewBase
{
	[UFToggleGroup("Spots"), HideInInspector]
#pragma warning disable 414
	public bool _BindSpots = true;

	/// <summary>
	/// Parent transform that is handed to the collection binding for the spot views.
	/// </summary>
	[UFGroup("Spots"), HideInInspector]
	public UnityEngine.Transform _SpotsContainer;

#pragma warning restore 414

	[UFToggleGroup("TargetStageName"), UFRequireInstanceMethod("TargetStageNameChanged"), HideInInspector]
#pragma warning disable 414
	public bool _BindTargetStageName = true;

	/// <summary>
	/// Passed to the collection binding along with the container; it is read only while Bind runs.
	/// </summary>
	[HideInInspector, UFGroup("Spots")]
#pragma warning restore 414

	public bool _SpotsSceneFirst;

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqMainUIRootController>());
	}

	/// <summary>
	/// Creates a view instance for the provided ConqMapSpotViewModel instance.
	/// </summary>
	public virtual ViewBase CreateSpotsView (ConqMapSpotViewModel item)
	{
		return InstantiateView(item);
	}

	public virtual void SpotsAdded (ViewBase item)
	{
	}

	public virtual void SpotsRemoved (ViewBase item)
	{
	}

	public virtual void TargetStageNameChanged (string value)
	{
	}

	public override void Bind ()
	{
		base.Bind();

#pragma warning disable 168, 219
		if (_BindSpots)
		{
			ViewBindings.BindToViewCollection(this, ConqMainUIRoot._SpotsProperty, (viewModel) =>
			{
				// The as-cast yields null for any element that is not a map spot model, and that
				// null goes on to CreateSpotsView.
				var item = viewModel as ConqMapSpotViewModel;
				return CreateSpotsView(item);
			}, SpotsAdded, SpotsRemoved, _SpotsContainer, _SpotsSceneFirst);
		}

		if (_BindTargetStageName)
		{
			ViewBindings.BindProperty(this, ConqMainUIRoot._TargetStageNameProperty, TargetStageNameChanged);
		}
#pragma warning restore 168, 219
	}
}
