using UniRx;
using UnityEngine;

/// <summary>
/// Player marker view. It feeds AvatarPosition every frame and reacts to the MoveTo and
/// SetInitPosition commands.
/// </summary>
public class PlayerArrowViewViewBase : ConqPlayerArrowViewBase
{
	[UFToggleGroup("MoveTo"), HideInInspector]
#pragma warning disable 414
	public bool _BindMoveTo = true;

	[UFToggleGroup("SetInitPosition"), HideInInspector]
#pragma warning restore 414

	public bool _BindSetInitPosition = true;

	System.IDisposable _AvatarPositionDisposable;

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqPlayerArrowController>());
	}

	public virtual void MoveToExecuted ()
	{
	}

	public virtual void SetInitPositionExecuted ()
	{
	}

	/// <summary>
	/// Resets the AvatarPosition property to a new CalculateAvatarPosition.
	/// </summary>
	/// <example>
	/// Can be used to reset a property to new values, including resetting the Functional Reactive 
	/// subscription to prevent animations from "firing off" again.
	/// </example>
	public virtual void ResetAvatarPosition ()
	{
		// Dropping the old subscription first leaves one writer on AvatarPosition, however often
		// this is called.
		if (_AvatarPositionDisposable != null)
		{
			_AvatarPositionDisposable.Dispose();
		}

		_AvatarPositionDisposable = GetAvatarPositionObservable().Subscribe(ConqPlayerArrow._AvatarPositionProperty).DisposeWith(this);
	}

	/// <summary>
	/// Override to define your own custom CalculateAvatarPosition.
	/// </summary>
	protected virtual UnityEngine.Vector3 CalculateAvatarPosition ()
	{
		// Unless overridden, AvatarPosition becomes the zero vector every frame.
		return default(UnityEngine.Vector3);
	}

	/// <summary>
	/// Override and replace with your own GetAvatarPositionObservable if you don't
	/// want to use Update or if want your own Reactive Property.
	/// </summary>
	protected virtual System.IObservable<UnityEngine.Vector3> GetAvatarPositionObservable ()
	{
		return UpdateAsObservable().Select(p => CalculateAvatarPosition());
	}

	public override void Bind ()
	{
		base.Bind();

		// Started after base.Bind, so the position feed is live before the command bindings are
		// made.
		ResetAvatarPosition();

#pragma warning disable 168, 219
		if (_BindMoveTo)
		{
			ViewBindings.BindCommandExecuted(this, ConqPlayerArrow.MoveTo, MoveToExecuted);
		}

		if (_BindSetInitPosition)
		{
			ViewBindings.BindCommandExecuted(this, ConqPlayerArrow.SetInitPosition, SetInitPositionExecuted);
		}
#pragma warning restore 168, 219
	}
}
