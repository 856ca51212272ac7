/*
 * Adds an AI layer over the character view. The view model is cast to ConqAICharacterViewModel and
 * is created through the ConqAICharacterController resolved from the game container, and
 * ExecuteRelax sends that model's Relax command.
 */
using System;
using UnityEngine;

public class ConqCharacterAIViewViewBase : ConqCharacterView
{
    public ConqAICharacterViewModel ConqAICharacter
    {
        get
        {
            // The cast throws InvalidCastException if ViewModelObject holds another view model
            // type, while null passes through unchanged.
            return (ConqAICharacterViewModel)base.ViewModelObject;
        }
        set
        {
            base.ViewModelObject = value;
        }
    }

    public override Type ViewModelType
    {
        get
        {
            return typeof(ConqAICharacterViewModel);
        }
    }

    public override ViewModel CreateModel()
    {
        return RequestViewModel(GameManager.Container.Resolve<ConqAICharacterController>());
    }
    public override void Bind()
    {
        base.Bind();
    }
    protected override void InitializeViewModel(ViewModel viewModel)
    {
        base.InitializeViewModel(viewModel);
    }
    public virtual void ExecuteRelax()
    {
        this.ExecuteCommand(ConqAICharacter.Relax);
    }
}
