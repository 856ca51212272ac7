/*
 * Extends the generated ConqAcc view-model base with one extra member, a link back to the owning
 * character's view model. That link is kept in a plain field that the Write and Read overrides
 * here never touch. Every other override only forwards to the base.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConqAccViewModel : ConqAccViewModelBase
{
    public ConqAccViewModel(ConqAccControllerBase controller, bool initialize = true)
            : base(controller, initialize)
    {
    }
    public ConqAccViewModel()
            : base()
    {
    }
    
    /// <summary>
    /// The getter and setter only read and write this field and raise no change notice. It stays
    /// null until a caller assigns the parent.
    /// </summary>
    private ConqCharacterViewModel _ParentConqCharacter;
    /// <summary> 부모 ConqCharacter의 ViewModel
    ///  </summary>
    public virtual ConqCharacterViewModel ParentConqCharacter
    {
        get { return _ParentConqCharacter; }
        set { _ParentConqCharacter = value; }
    }
    
    
    protected override void WireCommands(Controller controller)
    {
        base.WireCommands(controller);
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
        // ParentConqCharacter is not added to this list, so the parent link is left out of the
        // property listing the base builds.
        base.FillProperties(list);
    }
    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);
    }
}
