/*
 * Central game state view model. Bind creates single-value properties for the player, gold, play
 * time, inventory and game info, plus six model collections for enemies, friends, players and the
 * stored info lists. Each collection's CollectionChanged event is wired to a matching virtual
 * handler that is empty here, so subclasses react to changes by overriding it. Command fields
 * cover setting, adding and removing characters, loading saved data and saving each part of the
 * game state, but none is assigned in this class.
 */
using UnityEngine;

[DiagramInfo("ConqProjectRepository")]
public class ConqGameCoreViewModelBase : ViewModel
{
    /// <summary>
    /// Player and PlayerInfo are separate properties that both hold a ConqPlayerCharacterViewModel.
    /// </summary>
    public P<ConqPlayerCharacterViewModel> _PlayerProperty;
    public P<bool> _IsAnyEnemyOnScreenProperty;
    public P<ConqCharacterInventoryViewModel> _CharInventoryProperty;
    public P<ConqPlayerCharacterViewModel> _PlayerInfoProperty;
    public P<int> _GoldProperty;
    public P<ConqGameInfoViewModel> _GameInfoProperty;
    public P<int> _PlayTimeProperty;
    public P<bool> _IsAnyEnemyNearScreenProperty;
    /// <summary>
    /// Enemys and AllEnemyInfos share an element type, as do Friends and AllFriendInfos; Players
    /// and AllCharacterInfos hold the more general ConqCharacterViewModel.
    /// </summary>
    public ModelCollection<ConqEnemyViewModel> _EnemysProperty;
    public ModelCollection<ConqFriendViewModel> _FriendsProperty;
    public ModelCollection<ConqCharacterViewModel> _PlayersProperty;
    public ModelCollection<ConqCharacterViewModel> _AllCharacterInfosProperty;
    public ModelCollection<ConqFriendViewModel> _AllFriendInfosProperty;
    public ModelCollection<ConqEnemyViewModel> _AllEnemyInfosProperty;
    /// <summary>
    /// The set, add and remove commands take the affected character as their argument;
    /// LoadSavedData takes an int.
    /// </summary>
    protected CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqPlayerCharacterViewModel> _SetPlayer;
    protected CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqEnemyViewModel> _AddEnemy;
    protected CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqFriendViewModel> _AddFriend;
    protected CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqFriendViewModel> _RemoveFriend;
    protected CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqEnemyViewModel> _RemoveEnemy;
    protected CommandWithSenderAndArgument<ConqGameCoreViewModel, int> _LoadSavedData;
    protected CommandWithSenderAndArgument<ConqGameCoreViewModel, ConqPlayerCharacterViewModel> _RemovePlayer;
    /// <summary>
    /// The save commands and UnLoadSaveData carry only the sender, with no argument.
    /// </summary>
    protected CommandWithSender<ConqGameCoreViewModel> _SaveGold;
    protected CommandWithSender<ConqGameCoreViewModel> _SaveItems;
    protected CommandWithSender<ConqGameCoreViewModel> _SaveEquippedItems;
    protected CommandWithSender<ConqGameCoreViewModel> _SaveUpgrade;
    protected CommandWithSender<ConqGameCoreViewModel> _SaveStageCleared;
    protected CommandWithSender<ConqGameCoreViewModel> _SaveGameInfo;
    protected CommandWithSender<ConqGameCoreViewModel> _SaveFriendInfo;
    protected CommandWithSender<ConqGameCoreViewModel> _UnLoadSaveData;
    protected CommandWithSender<ConqGameCoreViewModel> _SaveSkillSelected;

    public ConqGameCoreViewModelBase( ConqGameCoreControllerBase controller, bool initialize = true ) : base( controller, initialize )
    {
    }

    public ConqGameCoreViewModelBase()
    {
    }

    public override void Bind() 
    { 
        // Base binding comes first; every property and collection field below stays null until
        // this method runs.
        base.Bind();
        _PlayerProperty = new P<ConqPlayerCharacterViewModel>( this, "Player" );
        _IsAnyEnemyOnScreenProperty = new P<bool>( this, "IsAnyEnemyOnScreen" );
        _CharInventoryProperty = new P<ConqCharacterInventoryViewModel>( this, "CharInventory" );
        _PlayerInfoProperty = new P<ConqPlayerCharacterViewModel>( this, "PlayerInfo" );
        _GoldProperty = new P<int>( this, "Gold" );
        _GameInfoProperty = new P<ConqGameInfoViewModel>( this, "GameInfo" );
        _PlayTimeProperty = new P<int>( this, "PlayTime" );
        _IsAnyEnemyNearScreenProperty = new P<bool>( this, "IsAnyEnemyNearScreen" );
        // Each collection is subscribed to its handler right after it is created, so a handler
        // sees every change made to that collection from then on.
        _EnemysProperty = new ModelCollection<ConqEnemyViewModel>( this, "Enemys" );
        _EnemysProperty.CollectionChanged += EnemysCollectionChanged;
        _FriendsProperty = new ModelCollection<ConqFriendViewModel>( this, "Friends" );
        _FriendsProperty.CollectionChanged += FriendsCollectionChanged;
        _PlayersProperty = new ModelCollection<ConqCharacterViewModel>( this, "Players" );
        _PlayersProperty.CollectionChanged += PlayersCollectionChanged;
        _AllCharacterInfosProperty = new ModelCollection<ConqCharacterViewModel>( this, "AllCharacterInfos" );
        _AllCharacterInfosProperty.CollectionChanged += AllCharacterInfosCollectionChanged;
        _AllFriendInfosProperty = new ModelCollection<ConqFriendViewModel>( this, "AllFriendInfos" );
        _AllFriendInfosProperty.CollectionChanged += AllFriendInfosCollectionChanged;
        _AllEnemyInfosProperty = new ModelCollection<ConqEnemyViewModel>( this, "AllEnemyInfos" );
        _AllEnemyInfosProperty.CollectionChanged += AllEnemyInfosCollectionChanged;
    }

    /// <summary>
    /// Empty hook for Enemys; args.Action tells an override whether items were added, removed,
    /// replaced, moved or reset.
    /// </summary>
    protected virtual void EnemysCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }

    /// <summary>
    /// Empty hook for Friends; override it to respond to changes in the friend list.
    /// </summary>
    protected virtual void FriendsCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }

    /// <summary>
    /// Empty hook for Players, called for every change to that collection.
    /// </summary>
    protected virtual void PlayersCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }

    /// <summary>
    /// The three handlers for the stored info collections are also empty; each fires only for its
    /// own collection.
    /// </summary>
    protected virtual void AllCharacterInfosCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }

    protected virtual void AllFriendInfosCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }

    protected virtual void AllEnemyInfosCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
    }
}
