/// <summary>
/// Builds its model through the game-core controller from the container and adds no bindings of its
/// own.
/// </summary>
public class ConqStageViewViewBase : ConqGameCoreViewBase
{
	public override ViewModel CreateModel ()
	{
		return RequestViewModel(GameManager.Container.Resolve<ConqGameCoreController>());
	}

	public override void Bind ()
	{
		base.Bind();

#pragma warning disable 168, 219
#pragma warning restore 168, 219
	}
}
