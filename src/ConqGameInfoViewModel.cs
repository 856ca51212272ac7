/// <summary>
/// Game progress view model holding two stage-cleared counters, a list of booleans and a
/// back-reference to the owning game core. Only the two counters are serialized, under the keys
/// MainStageCleared and ExtraStageCleared, so Write and Read neither save nor restore
/// FriendJoinEventOccured. It defines no commands of its own.
/// </summary>
public class ConqGameInfoViewModel : ConqGameInfoViewModelBase {
    /// <summary>
    /// A plain field, not an observable wrapper, so setting it raises no change notification and it
    /// is never serialized. ConqGameCoreViewModel sets it when this object is assigned to its
    /// GameInfo property.
    /// </summary>
    private ConqGameCoreViewModel _ParentConqGameCore;
    public ConqGameInfoViewModel(ConqGameInfoControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ConqGameInfoViewModel() {
    }
    public virtual P<int> MainStageClearedProperty {
        get {
            return _MainStageClearedProperty;
        }
    }
    public virtual int MainStageCleared {
        get {
            return _MainStageClearedProperty.Value;
        }
        set {
            _MainStageClearedProperty.Value = value;
        }
    }
    public virtual P<int> ExtraStageClearedProperty {
        get {
            return _ExtraStageClearedProperty;
        }
    }
    public virtual int ExtraStageCleared {
        get {
            return _ExtraStageClearedProperty.Value;
        }
        set {
            _ExtraStageClearedProperty.Value = value;
        }
    }
    public virtual ModelCollection<bool> FriendJoinEventOccured {
        get {
            return _FriendJoinEventOccuredProperty;
        }
    }
    public virtual ConqGameCoreViewModel ParentConqGameCore {
        get {
            return _ParentConqGameCore;
        }
        set {
            _ParentConqGameCore = value;
        }
    }
    protected override void WireCommands(Controller controller) {
    }
    public override void Write(ISerializerStream stream) {
        base.Write(stream);
        // Both counters are stored and written exactly as given: a MainStageCleared of 3 is
        // written as 3 and comes back as 3 from Read under the same key.
        stream.SerializeInt("MainStageCleared", MainStageCleared);
        stream.SerializeInt("ExtraStageCleared", ExtraStageCleared);
    }
    public override void Read(ISerializerStream stream) {
        base.Read(stream);
        MainStageCleared = stream.DeserializeInt("MainStageCleared");
        ExtraStageCleared = stream.DeserializeInt("ExtraStageCleared");
    }
    public override void Unbind() {
        base.Unbind();
    }
    protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
        base.FillProperties(list);
        list.Add(new ViewModelPropertyInfo(_MainStageClearedProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_ExtraStageClearedProperty, false, false, false, false));
        // The list of booleans is published with the collection flag set but the first flag false.
        // This matches the game core's pattern, where only view-model-valued members get the first
        // flag.
        list.Add(new ViewModelPropertyInfo(_FriendJoinEventOccuredProperty, false, true, false, false));
    }
    protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
        base.FillCommands(list);
    }
}
