using UniRx;

/// <summary>
/// Map spot view. Its only binding is the per-frame AvatarPosition feed started in Bind.
/// </summary>
public class ConqMapSpotViewViewBase : ConqMapSpotViewBase
{
	System.IDisposable _AvatarPositionDisposable;

	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqMapSpotController>());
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
		// Disposing first keeps a single per-frame writer on AvatarPosition across repeated
		// resets.
		if (_AvatarPositionDisposable != null)
		{
			_AvatarPositionDisposable.Dispose();
		}

		_AvatarPositionDisposable = GetAvatarPositionObservable().Subscribe(ConqMapSpot._AvatarPositionProperty).DisposeWith(this);
	}

	/// <summary>
	/// Override to define your own custom CalculateAvatarPosition.
	/// </summary>
	protected virtual UnityEngine.Vector3 CalculateAvatarPosition ()
	{
		// Unless overridden, every spot's AvatarPosition is the zero vector.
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

		ResetAvatarPosition();

#pragma warning disable 168, 219
#pragma warning restore 168, 219
	}
}
