/// <summary>
/// Friend view model that adds three observable values (an assignment flag, an integer index and an
/// opened flag) and six commands to its base. WireCommands routes each command to the matching
/// method on the friend controller, with this view model as the sender; MoveTo also passes a
/// position and AttackVictimNow a target character. Write and Read save and restore the three
/// values under fixed string keys. FillProperties and FillCommands add the same members to lists
/// that the base class passes in.
/// </summary>
public class ConqFriendViewModel : ConqFriendViewModelBase {
    public ConqFriendViewModel(ConqFriendControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ConqFriendViewModel() {
    }
    /// <summary>
    /// Returns the observable wrapper itself, so callers can bind to its changes; IsAssigned below
    /// reads and writes the wrapper's Value.
    /// </summary>
    public virtual P<bool> IsAssignedProperty {
        get {
            return _IsAssignedProperty;
        }
    }
    public virtual bool IsAssigned {
        get {
            return _IsAssignedProperty.Value;
        }
        set {
            _IsAssignedProperty.Value = value;
        }
    }
    public virtual P<int> FriendIndexProperty {
        get {
            return _FriendIndexProperty;
        }
    }
    public virtual int FriendIndex {
        get {
            return _FriendIndexProperty.Value;
        }
        set {
            _FriendIndexProperty.Value = value;
        }
    }
    public virtual P<bool> IsOpenedProperty {
        get {
            return _IsOpenedProperty;
        }
    }
    public virtual bool IsOpened {
        get {
            return _IsOpenedProperty.Value;
        }
        set {
            _IsOpenedProperty.Value = value;
        }
    }
    public virtual CommandWithSender<ConqFriendViewModel> EnemyOnScreen {
        get {
            return _EnemyOnScreen;
        }
        set {
            _EnemyOnScreen = value;
        }
    }
    public virtual CommandWithSender<ConqFriendViewModel> EnemyOffScreen {
        get {
            return _EnemyOffScreen;
        }
        set {
            _EnemyOffScreen = value;
        }
    }
    /// <summary>
    /// The only command here with a UnityEngine.Vector3 argument; the controller method receives
    /// this view model first and the position second.
    /// </summary>
    public virtual CommandWithSenderAndArgument<ConqFriendViewModel, UnityEngine.Vector3> MoveTo {
        get {
            return _MoveTo;
        }
        set {
            _MoveTo = value;
        }
    }
    public virtual CommandWithSenderAndArgument<ConqFriendViewModel, ConqCharacterViewModel> AttackVictimNow {
        get {
            return _AttackVictimNow;
        }
        set {
            _AttackVictimNow = value;
        }
    }
    public virtual CommandWithSender<ConqFriendViewModel> ShowAttackRange {
        get {
            return _ShowAttackRange;
        }
        set {
            _ShowAttackRange = value;
        }
    }
    public virtual CommandWithSender<ConqFriendViewModel> HideAttackRange {
        get {
            return _HideAttackRange;
        }
        set {
            _HideAttackRange = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        base.WireCommands(controller);
        // The as cast yields null when the controller is of another type, and building the
        // delegates below from a null target then throws, so this method needs a
        // ConqFriendControllerBase.
        ConqFriendControllerBase friendController = controller as ConqFriendControllerBase;
        EnemyOnScreen = new CommandWithSender<ConqFriendViewModel>(this, new System.Action<ConqFriendViewModel>(friendController.EnemyOnScreen));
        EnemyOffScreen = new CommandWithSender<ConqFriendViewModel>(this, new System.Action<ConqFriendViewModel>(friendController.EnemyOffScreen));
        MoveTo = new CommandWithSenderAndArgument<ConqFriendViewModel, UnityEngine.Vector3>(this, new System.Action<ConqFriendViewModel, UnityEngine.Vector3>(friendController.MoveTo));
        AttackVictimNow = new CommandWithSenderAndArgument<ConqFriendViewModel, ConqCharacterViewModel>(this, new System.Action<ConqFriendViewModel, ConqCharacterViewModel>(friendController.AttackVictimNow));
        ShowAttackRange = new CommandWithSender<ConqFriendViewModel>(this, new System.Action<ConqFriendViewModel>(friendController.ShowAttackRange));
        HideAttackRange = new CommandWithSender<ConqFriendViewModel>(this, new System.Action<ConqFriendViewModel>(friendController.HideAttackRange));
    }
    public override void Write(ISerializerStream stream) {
        base.Write(stream);
        // The three values follow the base class's fields under the keys IsAssigned, FriendIndex
        // and IsOpened; Read looks them up by the same strings, so renaming a key on one side only
        // loses that value on load.
        stream.SerializeBool("IsAssigned", IsAssigned);
        stream.SerializeInt("FriendIndex", FriendIndex);
        stream.SerializeBool("IsOpened", IsOpened);
    }
    public override void Read(ISerializerStream stream) {
        base.Read(stream);
        // Assigning through the properties rather than the backing fields sets each wrapper's
        // Value, so bound listeners see the restored values.
        IsAssigned = stream.DeserializeBool("IsAssigned");
        FriendIndex = stream.DeserializeInt("FriendIndex");
        IsOpened = stream.DeserializeBool("IsOpened");
    }
    public override void Unbind() {
        base.Unbind();
    }
    protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
        base.FillProperties(list);
        // All four flags are false for these plain values; in ConqGameCoreViewModel the first flag
        // is true for view-model-valued members and the second for collections.
        list.Add(new ViewModelPropertyInfo(_IsAssignedProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_FriendIndexProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_IsOpenedProperty, false, false, false, false));
    }
    protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
        base.FillCommands(list);
        // ParameterType is typeof(void) for commands that take only the sender and the argument
        // type otherwise, so it must change together with the command's generic type in
        // WireCommands.
        list.Add(new ViewModelCommandInfo("EnemyOnScreen", EnemyOnScreen) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("EnemyOffScreen", EnemyOffScreen) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("MoveTo", MoveTo) { ParameterType = typeof(UnityEngine.Vector3) });
        list.Add(new ViewModelCommandInfo("AttackVictimNow", AttackVictimNow) { ParameterType = typeof(ConqCharacterViewModel) });
        list.Add(new ViewModelCommandInfo("ShowAttackRange", ShowAttackRange) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("HideAttackRange", HideAttackRange) { ParameterType = typeof(void) });
    }
}
