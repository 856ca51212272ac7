/*
 * Sends the LoseGame and WinGame commands of the level UI root model to empty overridable hooks.
 * CreateModel resolves the level UI root controller, and after the base bindings Bind registers
 * each hook only when its flag, which is true by default, is still set.
 */
using UnityEngine;

public class ConqLevelUIRootViewViewBase : ConqLevelUIRootViewBase
{
	[UFToggleGroup("LoseGame"), HideInInspector]
#pragma warning disable 414
	public bool _BindLoseGame = true;

	[UFToggleGroup("WinGame"), HideInInspector]
#pragma warning restore 414

	public bool _BindWinGame = true;

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqLevelUIRootController>());
	}

	public virtual void LoseGameExecuted ()
	{
	}

	public virtual void WinGameExecuted ()
	{
	}

	public override void Bind ()
	{
		base.Bind();

#pragma warning disable 168, 219
		if (_BindLoseGame)
		{
			ViewBindings.BindCommandExecuted(this, ConqLevelUIRoot.LoseGame, LoseGameExecuted);
		}

		if (_BindWinGame)
		{
			ViewBindings.BindCommandExecuted(this, ConqLevelUIRoot.WinGame, WinGameExecuted);
		}
#pragma warning restore 168, 219
	}
}
