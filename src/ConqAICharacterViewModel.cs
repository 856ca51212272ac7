/*
 * Adds a Relax command on top of the generated view-model base. WireCommands builds the command
 * from the controller's Relax handler, and FillCommands lists it by name. Writing, reading,
 * unbinding and the property list all go straight to the base.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConqAICharacterViewModel : ConqAICharacterViewModelBase
{
    public ConqAICharacterViewModel(ConqAICharacterControllerBase controller, bool initialize = true)
            : base(controller, initialize)
    {
    }
    public ConqAICharacterViewModel()
            : base()
    {
    }
    
    public virtual CommandWithSender<ConqAICharacterViewModel> Relax { get { return _Relax; } set { _Relax = value; } }
    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
        var castedController = controller as ConqAICharacterControllerBase;
        // The command sends this view model as its sender and calls the controller's Relax
        // handler. The cast needs the controller to be a ConqAICharacterControllerBase, or reading
        // castedController.Relax fails.
        Relax = new CommandWithSender<ConqAICharacterViewModel>(this, castedController.Relax);
    }
    
    public override void Write(ISerializerStream stream)
    {
        base.Write(stream);
    }
    
    public override void Read(ISerializerStream stream)
    {
        base.Read(stream);
    }
    
    public override void Unbind()
    {
        base.Unbind();
    }
    
    protected override void FillProperties(List<ViewModelPropertyInfo> list)
    {
        base.FillProperties(list);
    }
    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);
        // A ParameterType of void marks Relax as taking no argument. It is added after the base
        // entries, so it comes last in the list.
        list.Add(new ViewModelCommandInfo("Relax", Relax) { ParameterType = typeof(void) });
    }
}
