/// <summary>
/// Root view model of the game. It holds the player, inventory, game info, gold, play time, two
/// enemy-visibility flags and six collections of enemies, friends and characters, and exposes
/// sixteen commands that forward to the game core controller. A child view model assigned to
/// Player, CharInventory, PlayerInfo or GameInfo gets its ParentConqGameCore set to this instance.
/// A child added to a collection is linked the same way when that collection's change handler is
/// attached. Write and Read always handle the scalar values but handle nested view models and
/// collections only when the stream asks for deep serialization. Unbind detaches the six
/// collection-change handlers.
/// </summary>
public class ConqGameCoreViewModel : ConqGameCoreViewModelBase {
    public ConqGameCoreViewModel(ConqGameCoreControllerBase controller, bool initialize = true) : base(controller, initialize) {
    }
    public ConqGameCoreViewModel() {
    }
    /// <summary>
    /// Returns the observable wrapper for binding; the Player property below goes through its Value
    /// and also links the assigned character back to this core.
    /// </summary>
    public virtual P<ConqPlayerCharacterViewModel> PlayerProperty {
        get {
            return _PlayerProperty;
        }
    }
    public virtual ConqPlayerCharacterViewModel Player {
        get {
            return _PlayerProperty.Value;
        }
        // The value is stored before the back-reference is set. Assigning null empties the slot
        // but leaves the previously assigned player's ParentConqGameCore pointing here, because
        // only a non-null value is touched.
        set {
            _PlayerProperty.Value = value;
            if (value != null) {
                value.ParentConqGameCore = this;
            }
        }
    }
    public virtual P<bool> IsAnyEnemyOnScreenProperty {
        get {
            return _IsAnyEnemyOnScreenProperty;
        }
    }
    /// <summary>
    /// This flag and IsAnyEnemyNearScreen are plain stored booleans. Nothing in this class derives
    /// either one from the other or from the enemy collections.
    /// </summary>
    public virtual bool IsAnyEnemyOnScreen {
        get {
            return _IsAnyEnemyOnScreenProperty.Value;
        }
        set {
            _IsAnyEnemyOnScreenProperty.Value = value;
        }
    }
    public virtual P<ConqCharacterInventoryViewModel> CharInventoryProperty {
        get {
            return _CharInventoryProperty;
        }
    }
    public virtual ConqCharacterInventoryViewModel CharInventory {
        get {
            return _CharInventoryProperty.Value;
        }
        set {
            // Same pattern as Player: a non-null inventory is linked to this core, while null only
            // empties the slot.
            _CharInventoryProperty.Value = value;
            if (value != null) {
                value.ParentConqGameCore = this;
            }
        }
    }
    public virtual P<ConqPlayerCharacterViewModel> PlayerInfoProperty {
        get {
            return _PlayerInfoProperty;
        }
    }
    /// <summary>
    /// PlayerInfo has the same type as Player but its own wrapper, so setting one never changes the
    /// other, and one character can be stored in both.
    /// </summary>
    public virtual ConqPlayerCharacterViewModel PlayerInfo {
        get {
            return _PlayerInfoProperty.Value;
        }
        set {
            _PlayerInfoProperty.Value = value;
            if (value != null) {
                value.ParentConqGameCore = this;
            }
        }
    }
    public virtual P<int> GoldProperty {
        get {
            return _GoldProperty;
        }
    }
    /// <summary>
    /// The setter stores any int, including negatives, unchanged. Write saves it under the Gold key
    /// on every call, deep or shallow.
    /// </summary>
    public virtual int Gold {
        get {
            return _GoldProperty.Value;
        }
        set {
            _GoldProperty.Value = value;
        }
    }
    public virtual P<ConqGameInfoViewModel> GameInfoProperty {
        get {
            return _GameInfoProperty;
        }
    }
    public virtual ConqGameInfoViewModel GameInfo {
        get {
            return _GameInfoProperty.Value;
        }
        set {
            // The value is stored first, then a non-null GameInfo is given this core as
            // ParentConqGameCore; that is the only place in these files where its back-reference
            // field is set.
            _GameInfoProperty.Value = value;
            if (value != null) {
                value.ParentConqGameCore = this;
            }
        }
    }
    public virtual P<int> PlayTimeProperty {
        get {
            return _PlayTimeProperty;
        }
    }
    public virtual int PlayTime {
        get {
            return _PlayTimeProperty.Value;
        }
        set {
            // Stored as given, with no bounds, and written on every Write whatever the
            // serialization depth.
            _PlayTimeProperty.Value = value;
        }
    }
    public virtual P<bool> IsAnyEnemyNearScreenProperty {
        get {
            return _IsAnyEnemyNearScreenProperty;
        }
    }
    public virtual bool IsAnyEnemyNearScreen {
        get {
            return _IsAnyEnemyNearScreenProperty.Value;
        }
        set {
            _IsAnyEnemyNearScreenProperty.Value = value;
        }
    }
    /// <summary>
    /// The collections have no setters, so callers change their contents in place. Read also clears
    /// and refills these same instances, whose CollectionChanged events Unbind detaches from.
    /// </summary>
    public virtual ModelCollection<ConqEnemyViewModel> Enemys {
        get {
            return _EnemysProperty;
        }
    }
    public virtual ModelCollection<ConqFriendViewModel> Friends {
        get {
            return _FriendsProperty;
        }
    }
    public virtual ModelCollection<ConqCharacterViewModel> Players {
        get {
            return _PlayersProperty;
        }
    }
    /// <summary>
    /// The All collections are kept apart from Enemys, Friends and Players, and Read refills each
    /// list on its own. The same view model can therefore sit in an active list and an All list at
    /// once.
    /// </summary>
    public virtual ModelCollection<ConqCharacterViewModel> AllCharacterInfos {
        get {
            return _AllCharacterInfosProperty;
        }
    }
    public virtual ModelCollection<ConqFriendViewModel> AllFriendInfos {
        get {
            return _AllFriendInfosProperty;
        }
    }
    public virtual ModelCollection<ConqEnemyViewModel> AllEnemyInfos {
        get {
            return _AllEnemyInfosProperty;
        }
    }
    public virtual CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqPlayerCharacterViewModel> SetPlayer {
        get {
            return _SetPlayer;
        }
        set {
            _SetPlayer = value;
        }
    }
    /// <summary>
    /// AddEnemy and RemoveEnemy hand the enemy to the controller method. Nothing in this class adds
    /// it to or removes it from Enemys on their behalf.
    /// </summary>
    public virtual CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqEnemyViewModel> AddEnemy {
        get {
            return _AddEnemy;
        }
        set {
            _AddEnemy = value;
        }
    }
    public virtual CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqFriendViewModel> AddFriend {
        get {
            return _AddFriend;
        }
        set {
            _AddFriend = value;
        }
    }
    public virtual CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqFriendViewModel> RemoveFriend {
        get {
            return _RemoveFriend;
        }
        set {
            _RemoveFriend = value;
        }
    }
    public virtual CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqEnemyViewModel> RemoveEnemy {
        get {
            return _RemoveEnemy;
        }
        set {
            _RemoveEnemy = value;
        }
    }
    /// <summary>
    /// The only command with a plain int argument; FillCommands lists it with ParameterType int.
    /// </summary>
    public virtual CommandWithSenderAndArgument<ConqGameCoreViewModel, int> LoadSavedData {
        get {
            return _LoadSavedData;
        }
        set {
            _LoadSavedData = value;
        }
    }
    public virtual CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqPlayerCharacterViewModel> RemovePlayer {
        get {
            return _RemovePlayer;
        }
        set {
            _RemovePlayer = value;
        }
    }
    /// <summary>
    /// This command and the other save commands, plus UnLoadSaveData, carry no argument. Anything
    /// they act on must be reached through the view model passed to the controller method as
    /// sender.
    /// </summary>
    public virtual CommandWithSender<ConqGameCoreViewModel> SaveGold {
        get {
            return _SaveGold;
        }
        set {
            _SaveGold = value;
        }
    }
    public virtual CommandWithSender<ConqGameCoreViewModel> SaveItems {
        get {
            return _SaveItems;
        }
        set {
            _SaveItems = value;
        }
    }
    public virtual CommandWithSender<ConqGameCoreViewModel> SaveEquippedItems {
        get {
            return _SaveEquippedItems;
        }
        set {
            _SaveEquippedItems = value;
        }
    }
    public virtual CommandWithSender<ConqGameCoreViewModel> SaveUpgrade {
        get {
            return _SaveUpgrade;
        }
        set {
            _SaveUpgrade = value;
        }
    }
    public virtual CommandWithSender<ConqGameCoreViewModel> SaveStageCleared {
        get {
            return _SaveStageCleared;
        }
        set {
            _SaveStageCleared = value;
        }
    }
    public virtual CommandWithSender<ConqGameCoreViewModel> SaveGameInfo {
        get {
            return _SaveGameInfo;
        }
        set {
            _SaveGameInfo = value;
        }
    }
    public virtual CommandWithSender<ConqGameCoreViewModel> SaveFriendInfo {
        get {
            return _SaveFriendInfo;
        }
        set {
            _SaveFriendInfo = value;
        }
    }
    public virtual CommandWithSender<ConqGameCoreViewModel> UnLoadSaveData {
        get {
            return _UnLoadSaveData;
        }
        set {
            _UnLoadSaveData = value;
        }
    }
    public virtual CommandWithSender<ConqGameCoreViewModel> SaveSkillSelected {
        get {
            return _SaveSkillSelected;
        }
        set {
            _SaveSkillSelected = value;
        }
    }
    protected override void WireCommands(Controller controller) {
        // The as cast yields null when the controller is not a ConqGameCoreControllerBase, and
        // creating the delegates below from a null target then throws.
        ConqGameCoreControllerBase gameCoreController = controller as ConqGameCoreControllerBase;
        // Each command stores this instance as sender and a delegate bound to this controller
        // object, so a later invocation calls that controller's method with this view model first.
        SetPlayer = new CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqPlayerCharacterViewModel>(this, new System.Action<ConqGameCoreViewModel, ConqPlayerCharacterViewModel>(gameCoreController.SetPlayer));
        AddEnemy = new CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqEnemyViewModel>(this, new System.Action<ConqGameCoreViewModel, ConqEnemyViewModel>(gameCoreController.AddEnemy));
        AddFriend = new CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqFriendViewModel>(this, new System.Action<ConqGameCoreViewModel, ConqFriendViewModel>(gameCoreController.AddFriend));
        RemoveFriend = new CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqFriendViewModel>(this, new System.Action<ConqGameCoreViewModel, ConqFriendViewModel>(gameCoreController.RemoveFriend));
        RemoveEnemy = new CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqEnemyViewModel>(this, new System.Action<ConqGameCoreViewModel, ConqEnemyViewModel>(gameCoreController.RemoveEnemy));
        LoadSavedData = new CommandWithSenderAndArgument<ConqGameCoreViewModel, int>(this, new System.Action<ConqGameCoreViewModel, int>(gameCoreController.LoadSavedData));
        RemovePlayer = new CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqPlayerCharacterViewModel>(this, new System.Action<ConqGameCoreViewModel, ConqPlayerCharacterViewModel>(gameCoreController.RemovePlayer));
        SaveGold = new CommandWithSender<ConqGameCoreViewModel>(this, new System.Action<ConqGameCoreViewModel>(gameCoreController.SaveGold));
        SaveItems = new CommandWithSender<ConqGameCoreViewModel>(this, new System.Action<ConqGameCoreViewModel>(gameCoreController.SaveItems));
        SaveEquippedItems = new CommandWithSender<ConqGameCoreViewModel>(this, new System.Action<ConqGameCoreViewModel>(gameCoreController.SaveEquippedItems));
        SaveUpgrade = new CommandWithSender<ConqGameCoreViewModel>(this, new System.Action<ConqGameCoreViewModel>(gameCoreController.SaveUpgrade));
        SaveStageCleared = new CommandWithSender<ConqGameCoreViewModel>(this, new System.Action<ConqGameCoreViewModel>(gameCoreController.SaveStageCleared));
        SaveGameInfo = new CommandWithSender<ConqGameCoreViewModel>(this, new System.Action<ConqGameCoreViewModel>(gameCoreController.SaveGameInfo));
        SaveFriendInfo = new CommandWithSender<ConqGameCoreViewModel>(this, new System.Action<ConqGameCoreViewModel>(gameCoreController.SaveFriendInfo));
        UnLoadSaveData = new CommandWithSender<ConqGameCoreViewModel>(this, new System.Action<ConqGameCoreViewModel>(gameCoreController.UnLoadSaveData));
        SaveSkillSelected = new CommandWithSender<ConqGameCoreViewModel>(this, new System.Action<ConqGameCoreViewModel>(gameCoreController.SaveSkillSelected));
    }
    public override void Write(ISerializerStream stream) {
        base.Write(stream);
        // DeepSerialize controls every nested view model and collection. A shallow stream records
        // only IsAnyEnemyOnScreen, Gold, PlayTime and IsAnyEnemyNearScreen, plus whatever the base
        // class writes.
        if (stream.DeepSerialize) {
            stream.SerializeObject("Player", Player);
        }
        stream.SerializeBool("IsAnyEnemyOnScreen", IsAnyEnemyOnScreen);
        if (stream.DeepSerialize) {
            stream.SerializeObject("CharInventory", CharInventory);
        }
        if (stream.DeepSerialize) {
            stream.SerializeObject("PlayerInfo", PlayerInfo);
        }
        stream.SerializeInt("Gold", Gold);
        if (stream.DeepSerialize) {
            stream.SerializeObject("GameInfo", GameInfo);
        }
        stream.SerializeInt("PlayTime", PlayTime);
        stream.SerializeBool("IsAnyEnemyNearScreen", IsAnyEnemyNearScreen);
        if (stream.DeepSerialize) {
            // Collections are written as arrays under their own names; the key strings must match
            // the ones Read passes to DeserializeObjectArray.
            stream.SerializeArray<ConqEnemyViewModel>("Enemys", Enemys);
        }
        if (stream.DeepSerialize) {
            stream.SerializeArray<ConqFriendViewModel>("Friends", Friends);
        }
        if (stream.DeepSerialize) {
            stream.SerializeArray<ConqCharacterViewModel>("Players", Players);
        }
        if (stream.DeepSerialize) {
            stream.SerializeArray<ConqCharacterViewModel>("AllCharacterInfos", AllCharacterInfos);
        }
        if (stream.DeepSerialize) {
            stream.SerializeArray<ConqFriendViewModel>("AllFriendInfos", AllFriendInfos);
        }
        if (stream.DeepSerialize) {
            stream.SerializeArray<ConqEnemyViewModel>("AllEnemyInfos", AllEnemyInfos);
        }
    }
    public override void Read(ISerializerStream stream) {
        // Read uses the same keys and the same DeepSerialize tests as Write. If the flag differs
        // between writing and reading, the two sides use different sets of keys.
        base.Read(stream);
        if (stream.DeepSerialize) {
            // Assigning through Player rather than the field runs the setter, so the deserialized
            // player gets this core as its ParentConqGameCore.
            Player = stream.DeserializeObject<ConqPlayerCharacterViewModel>("Player");
        }
        // Scalars are read at any depth. In a shallow read, Player, CharInventory, PlayerInfo,
        // GameInfo and all the collections keep their current contents.
        IsAnyEnemyOnScreen = stream.DeserializeBool("IsAnyEnemyOnScreen");
        if (stream.DeepSerialize) {
            CharInventory = stream.DeserializeObject<ConqCharacterInventoryViewModel>("CharInventory");
        }
        if (stream.DeepSerialize) {
            PlayerInfo = stream.DeserializeObject<ConqPlayerCharacterViewModel>("PlayerInfo");
        }
        Gold = stream.DeserializeInt("Gold");
        if (stream.DeepSerialize) {
            GameInfo = stream.DeserializeObject<ConqGameInfoViewModel>("GameInfo");
        }
        PlayTime = stream.DeserializeInt("PlayTime");
        IsAnyEnemyNearScreen = stream.DeserializeBool("IsAnyEnemyNearScreen");
        if (stream.DeepSerialize) {
            // Clear before AddRange makes the read replace the list rather than append to it:
            // three stored enemies read into a list holding five leave exactly three.
            Enemys.Clear();
            Enemys.AddRange(stream.DeserializeObjectArray<ConqEnemyViewModel>("Enemys"));
        }
        if (stream.DeepSerialize) {
            Friends.Clear();
            Friends.AddRange(stream.DeserializeObjectArray<ConqFriendViewModel>("Friends"));
        }
        if (stream.DeepSerialize) {
            Players.Clear();
            Players.AddRange(stream.DeserializeObjectArray<ConqCharacterViewModel>("Players"));
        }
        if (stream.DeepSerialize) {
            AllCharacterInfos.Clear();
            AllCharacterInfos.AddRange(stream.DeserializeObjectArray<ConqCharacterViewModel>("AllCharacterInfos"));
        }
        if (stream.DeepSerialize) {
            AllFriendInfos.Clear();
            AllFriendInfos.AddRange(stream.DeserializeObjectArray<ConqFriendViewModel>("AllFriendInfos"));
        }
        if (stream.DeepSerialize) {
            AllEnemyInfos.Clear();
            AllEnemyInfos.AddRange(stream.DeserializeObjectArray<ConqEnemyViewModel>("AllEnemyInfos"));
        }
    }
    public override void Unbind() {
        base.Unbind();
        // Each -= builds a new delegate, but delegates compare equal by target and method. This
        // removes an earlier subscription of the same handler on this instance and does nothing if
        // there is none.
        _EnemysProperty.CollectionChanged -= new System.Collections.ObjectModel.NotifyCollectionChangedEventHandler(EnemysCollectionChanged);
        _FriendsProperty.CollectionChanged -= new System.Collections.ObjectModel.NotifyCollectionChangedEventHandler(FriendsCollectionChanged);
        _PlayersProperty.CollectionChanged -= new System.Collections.ObjectModel.NotifyCollectionChangedEventHandler(PlayersCollectionChanged);
        _AllCharacterInfosProperty.CollectionChanged -= new System.Collections.ObjectModel.NotifyCollectionChangedEventHandler(AllCharacterInfosCollectionChanged);
        _AllFriendInfosProperty.CollectionChanged -= new System.Collections.ObjectModel.NotifyCollectionChangedEventHandler(AllFriendInfosCollectionChanged);
        _AllEnemyInfosProperty.CollectionChanged -= new System.Collections.ObjectModel.NotifyCollectionChangedEventHandler(AllEnemyInfosCollectionChanged);
    }
    protected override void FillProperties(System.Collections.Generic.List<ViewModelPropertyInfo> list) {
        base.FillProperties(list);
        // The true flags here mark the same members that Write and Read handle only under
        // DeepSerialize. Nested view models get true in the first slot, and collections get true
        // in both the first and second slots.
        list.Add(new ViewModelPropertyInfo(_PlayerProperty, true, false, false, false));
        list.Add(new ViewModelPropertyInfo(_IsAnyEnemyOnScreenProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_CharInventoryProperty, true, false, false, false));
        list.Add(new ViewModelPropertyInfo(_PlayerInfoProperty, true, false, false, false));
        list.Add(new ViewModelPropertyInfo(_GoldProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_GameInfoProperty, true, false, false, false));
        list.Add(new ViewModelPropertyInfo(_PlayTimeProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_IsAnyEnemyNearScreenProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_EnemysProperty, true, true, false, false));
        list.Add(new ViewModelPropertyInfo(_FriendsProperty, true, true, false, false));
        list.Add(new ViewModelPropertyInfo(_PlayersProperty, true, true, false, false));
        list.Add(new ViewModelPropertyInfo(_AllCharacterInfosProperty, true, true, false, false));
        list.Add(new ViewModelPropertyInfo(_AllFriendInfosProperty, true, true, false, false));
        list.Add(new ViewModelPropertyInfo(_AllEnemyInfosProperty, true, true, false, false));
    }
    protected override void FillCommands(System.Collections.Generic.List<ViewModelCommandInfo> list) {
        base.FillCommands(list);
        // Each name string and parameter type mirrors a command property and its generic argument.
        // LoadSavedData is listed with int, and the commands that take only the sender are listed
        // with void.
        list.Add(new ViewModelCommandInfo("SetPlayer", SetPlayer) { ParameterType = typeof(ConqPlayerCharacterViewModel) });
        list.Add(new ViewModelCommandInfo("AddEnemy", AddEnemy) { ParameterType = typeof(ConqEnemyViewModel) });
        list.Add(new ViewModelCommandInfo("AddFriend", AddFriend) { ParameterType = typeof(ConqFriendViewModel) });
        list.Add(new ViewModelCommandInfo("RemoveFriend", RemoveFriend) { ParameterType = typeof(ConqFriendViewModel) });
        list.Add(new ViewModelCommandInfo("RemoveEnemy", RemoveEnemy) { ParameterType = typeof(ConqEnemyViewModel) });
        list.Add(new ViewModelCommandInfo("LoadSavedData", LoadSavedData) { ParameterType = typeof(int) });
        list.Add(new ViewModelCommandInfo("RemovePlayer", RemovePlayer) { ParameterType = typeof(ConqPlayerCharacterViewModel) });
        list.Add(new ViewModelCommandInfo("SaveGold", SaveGold) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("SaveItems", SaveItems) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("SaveEquippedItems", SaveEquippedItems) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("SaveUpgrade", SaveUpgrade) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("SaveStageCleared", SaveStageCleared) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("SaveGameInfo", SaveGameInfo) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("SaveFriendInfo", SaveFriendInfo) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("UnLoadSaveData", UnLoadSaveData) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("SaveSkillSelected", SaveSkillSelected) { ParameterType = typeof(void) });
    }
    protected override void EnemysCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        // NewItems is null for removals and resets, including the Clear in Read, so ?? supplies an
        // empty array and the loop does nothing. OfType skips any entry that is not a
        // ConqEnemyViewModel. Removed enemies keep their ParentConqGameCore, since only added
        // items are visited.
        foreach (ConqEnemyViewModel enemy in System.Linq.Enumerable.OfType<ConqEnemyViewModel>(args.NewItems ?? new object[0])) {
            enemy.ParentConqGameCore = this;
        }
    }
    protected override void FriendsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        // Same rule as EnemysCollectionChanged: only newly added friends are linked to this core,
        // and removals leave the old link in place.
        foreach (ConqFriendViewModel friend in System.Linq.Enumerable.OfType<ConqFriendViewModel>(args.NewItems ?? new object[0])) {
            friend.ParentConqGameCore = this;
        }
    }
    protected override void PlayersCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        // Each added character in Players gets this core as its parent; a removal or reset
        // supplies no new items and changes nothing.
        foreach (ConqCharacterViewModel character in System.Linq.Enumerable.OfType<ConqCharacterViewModel>(args.NewItems ?? new object[0])) {
            character.ParentConqGameCore = this;
        }
    }
    protected override void AllCharacterInfosCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        // Same linking for AllCharacterInfos; a character held in both Players and this list is
        // given the same parent either way.
        foreach (ConqCharacterViewModel character in System.Linq.Enumerable.OfType<ConqCharacterViewModel>(args.NewItems ?? new object[0])) {
            character.ParentConqGameCore = this;
        }
    }
    protected override void AllFriendInfosCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        // Links friends added to AllFriendInfos to this core, exactly as FriendsCollectionChanged
        // does for Friends.
        foreach (ConqFriendViewModel friend in System.Linq.Enumerable.OfType<ConqFriendViewModel>(args.NewItems ?? new object[0])) {
            friend.ParentConqGameCore = this;
        }
    }
    protected override void AllEnemyInfosCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
        // Links enemies added to AllEnemyInfos to this core, exactly as EnemysCollectionChanged
        // does for Enemys.
        foreach (ConqEnemyViewModel enemy in System.Linq.Enumerable.OfType<ConqEnemyViewModel>(args.NewItems ?? new object[0])) {
            enemy.ParentConqGameCore = this;
        }
    }
}
