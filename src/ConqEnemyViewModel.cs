/// <summary>
/// Enemy view model with no state or commands of its own: each override only forwards to
/// ConqEnemyViewModelBase, so wiring, serialization, unbinding and property and command listing all
/// behave as the base class defines them. ConqGameCoreViewModel uses it as the element type of its
/// Enemys and AllEnemyInfos collections.
/// </summary>
public class ConqEnemyViewModel : ConqEnemyViewModelBase {
    public ConqEnemyViewModel(ConqEnemyControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ConqEnemyViewModel() {
    }
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
    }
    public override void Write(ISerializerStream stream) {
        base.Write(stream);
    }
    public override void Read(ISerializerStream stream) {
        base.Read(stream);
    }
    public override void Unbind() {
        base.Unbind();
    }
    protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
        base.FillProperties(list);
    }
    protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
        base.FillCommands(list);
    }
}
