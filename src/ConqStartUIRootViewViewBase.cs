/*
 * Creates the start UI root view's view model from the container-resolved
 * ConqStartUIRootController; binding adds nothing beyond the base.
 */
using UnityEngine;

public class ConqStartUIRootViewViewBase : ConqStartUIRootViewBase
{
    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ConqStartUIRootController>());
    }
    public override void Bind()
    {
        base.Bind();
    }
}
