using UniRx;
using UnityEngine;

/// <summary>
/// Level view that tracks the player and enemy removal and recomputes the enemy-on-screen and
/// enemy-near-screen flags.
/// </summary>
public class ConqLevelRootViewViewBase : ConqGameCoreViewBase
{
	[UFToggleGroup("Player"), HideInInspector]
#pragma warning disable 414
	public bool _BindPlayer = true;

	[UFToggleGroup("RemoveEnemy"), HideInInspector]
#pragma warning restore 414

	public bool _BindRemoveEnemy = true;

	System.IDisposable _IsAnyEnemyOnScreenDisposable;
	System.IDisposable _IsAnyEnemyNearScreenDisposable;

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqGameCoreController>());
	}

	public virtual void PlayerChanged (ConqPlayerCharacterViewModel value)
	{
	}

	public virtual void RemoveEnemyExecuted ()
	{
	}

	/// <summary>
	/// Resets the IsAnyEnemyOnScreen property to a new CalculateIsAnyEnemyOnScreen.
	/// </summary>
	/// <example>
	/// Can be used to reset a property to new values, including resetting the Functional Reactive 
	/// subscription to prevent animations from "firing off" again.
	/// </example>
	public virtual void ResetIsAnyEnemyOnScreen ()
	{
		// Disposing the previous subscription first keeps a single source feeding the property;
		// without this, repeated resets would stack per-frame writers.
		if (_IsAnyEnemyOnScreenDisposable != null)
		{
			_IsAnyEnemyOnScreenDisposable.Dispose();
		}

		// DisposeWith also ties the subscription to this view, so it ends with the view even if
		// Reset is never called again.
		_IsAnyEnemyOnScreenDisposable = GetIsAnyEnemyOnScreenObservable().Subscribe(ConqGameCore._IsAnyEnemyOnScreenProperty).DisposeWith(this);
	}

	/// <summary>
	/// Override to define your own custom CalculateIsAnyEnemyOnScreen.
	/// </summary>
	protected virtual bool CalculateIsAnyEnemyOnScreen ()
	{
		// Unless overridden, IsAnyEnemyOnScreen is written false every frame.
		return false;
	}

	/// <summary>
	/// Override and replace with your own GetIsAnyEnemyOnScreenObservable if you don't
	/// want to use Update or if want your own Reactive Property.
	/// </summary>
	protected virtual System.IObservable<bool> GetIsAnyEnemyOnScreenObservable ()
	{
		// The calculation runs once per Update, so overrides should stay cheap.
		return UpdateAsObservable().Select(p => CalculateIsAnyEnemyOnScreen());
	}

	/// <summary>
	/// Resets the IsAnyEnemyNearScreen property to a new CalculateIsAnyEnemyNearScreen.
	/// </summary>
	/// <example>
	/// Can be used to reset a property to new values, including resetting the Functional Reactive 
	/// subscription to prevent animations from "firing off" again.
	/// </example>
	public virtual void ResetIsAnyEnemyNearScreen ()
	{
		// As with the on-screen flag, the old subscription is dropped so only one writer feeds
		// IsAnyEnemyNearScreen.
		if (_IsAnyEnemyNearScreenDisposable != null)
		{
			_IsAnyEnemyNearScreenDisposable.Dispose();
		}

		_IsAnyEnemyNearScreenDisposable = GetIsAnyEnemyNearScreenObservable().Subscribe(ConqGameCore._IsAnyEnemyNearScreenProperty).DisposeWith(this);
	}

	/// <summary>
	/// Override to define your own custom CalculateIsAnyEnemyNearScreen.
	/// </summary>
	protected virtual bool CalculateIsAnyEnemyNearScreen ()
	{
		// Unless overridden, IsAnyEnemyNearScreen is written false every frame.
		return false;
	}

	/// <summary>
	/// Override and replace with your own GetIsAnyEnemyNearScreenObservable if you don't
	/// want to use Update or if want your own Reactive Property.
	/// </summary>
	protected virtual System.IObservable<bool> GetIsAnyEnemyNearScreenObservable ()
	{
		return UpdateAsObservable().Select(p => CalculateIsAnyEnemyNearScreen());
	}

	public override void Bind ()
	{
		base.Bind();

		// Both per-frame feeds start here, after base.Bind and before the player and RemoveEnemy
		// bindings.
		ResetIsAnyEnemyOnScreen();
		ResetIsAnyEnemyNearScreen();

#pragma warning disable 168, 219
		if (_BindPlayer)
		{
			ViewBindings.BindProperty(this, ConqGameCore._PlayerProperty, PlayerChanged);
		}

		if (_BindRemoveEnemy)
		{
			ViewBindings.BindCommandExecuted(this, ConqGameCore.RemoveEnemy, RemoveEnemyExecuted);
		}
#pragma warning restore 168, 219
	}
}
