// What the world map scene holds: its scene manager, the map marker on the ground, the map spots with their menus
// and stage markers, the stage info popups, the town's pages (shop, inventory, upgrade, hero select, character
// detail), the hero join events, the play-time counter, the tutorial cuts, the music and the sound settings, wired as
// the scene's inspector would.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the world map scene in code. Build is the only entry point, and each helper below returns
/// the component its caller wires next.
/// </summary>
public static class MapScene
{
  /// <summary>The map spots: name, position, the stage markers in their menu (name, stage index, extra index).</summary>
  static readonly (string Name, Vector3 Position, (string Name, int Stage, int Extra)[] Stages)[] Spots =
  {
    ("Town", new Vector3(34, 0, -10), new[] { ("Shop1", 0, 0) }),
    ("Forest", new Vector3(20, 0, -10), new[] { ("Stage1", 1, 0), ("Stage2", 2, 0) }),
    ("Castle", new Vector3(10, 0, 0), new[] { ("Stage3", 3, 0), ("Extra1", 3, 1) }),
  };

  /// <summary>Hero join events: index, main stages cleared, extra stage cleared (-1: none), after ten minutes of
  /// play, heroes.</summary>
  static readonly (int Index, int Stage, int Extra, bool PlayTime, string[] Heroes)[] JoinEvents =
  {
    (0, -1, -1, true, new[] { "Player_Spartan" }),
    (1, 2, -1, false, new[] { "Player_FireMage" }),
    (2, -1, 1, false, new[] { "Player_Paladin" }),
  };

  /// <summary>
  /// Order matters here. The detail panel comes before the four pages because each page takes it.
  /// The pages exist before the town buttons, the upgrade check and the tutorial that refer to
  /// them. The Spots entry named "Town" must stay, because its menu is found by name after the spot
  /// loop.
  /// </summary>
  public static void Build()
  {
    ConqMainSceneManager manager = GameHost.Hold<ConqMainSceneManager>();
    // The map's controller loads the stage's own scene, so the scene carries no battle scene names.
    manager._ToBattleTransition._Scenes = new string[0];
    manager._ToStartTransition._Scenes = new[] { "StartScene" };

    // The map marker walks on the map's navigation mesh; the map's root view holds it.
    GameObject player = new GameObject("Player");
    player.AddComponent<NavMeshAgent>();
    PlayerArrowView arrow = player.AddComponent<PlayerArrowView>();
    GameObject mapRoot = new GameObject("MapRoot");
    ConqMainUIRootView root = mapRoot.AddComponent<ConqMainUIRootView>();
    root._PlayerArrow = arrow;
    root.InitializeResolvedViewModel = true;
    // The ground object's only wiring is a reference to the root view.
    new GameObject("Ground").AddComponent<GroundScriptForMainScene>().conqMainUIRootView = root;

    Transform canvas = Ui("Canvas", null).transform;
    // The loading page is created inactive and stored in the root view's loadingPage field.
    root.loadingPage = Ui("LoadingPage", canvas, false);

    ConqShowCharDetailView detail = CharDetail(canvas);
    ConqShopView shop = ShopPage(canvas, detail);
    ConqInventoryMangerView inventory = InventoryPage(canvas, detail);
    ConqUpgradeView upgrade = UpgradePage(canvas, detail);
    // All four page factories receive the same panel, so every page points at one shared
    // ConqShowCharDetailView.
    ConqFriendSelectView heroSelect = HeroSelectPage(canvas, detail);
    // A hero picked on the panel is what the open page shows.
    detail.calleeWhenCharSelected.AddListener(shop.ShowBuyItems);
    // The shop registers both its buy and its sell refresh, so a hero change redraws both lists,
    // whichever tab is showing. The hero select page gets no listener here.
    detail.calleeWhenCharSelected.AddListener(shop.ShowSellItems);
    detail.calleeWhenCharSelected.AddListener(inventory.ShowItemList);
    detail.calleeWhenCharSelected.AddListener(upgrade.ForceShowUpgradeItems);

    // The spots' menus slide in when the marker comes near; the town's menu opens the pages.
    Transform menus = Ui("Menu_Spots", canvas).transform;
    // MenuManager sits on the common parent of every spot menu.
    menus.gameObject.AddComponent<MenuManager>();
    Transform map = new GameObject("Map").transform;
    // Each spot becomes a map object with two hidden marks, a sliding menu under Menu_Spots and
    // one stage view per Stages entry. For example, Castle yields Menu_Castle holding Stage3
    // (stage 3, extra 0) and Extra1 (stage 3, extra 1).
    foreach (var spot in Spots)
    {
      GameObject spotObject = new GameObject("Spot_" + spot.Name);
      spotObject.transform.SetParent(map, false);
      // The Map parent was just created at the origin, so this world position equals the local
      // one.
      spotObject.transform.position = spot.Position;
      // A spot shows once one of its stages is open.
      spotObject.SetActive(false);
      // The marks are created inactive and only by name, so nothing here holds a reference to
      // them.
      foreach (string mark in new[] { "NewMark", "SelectMark" })
      {
        GameObject markObject = new GameObject(mark);
        markObject.transform.SetParent(spotObject.transform, false);
        markObject.SetActive(false);
      }
      ConqMapSpotView spotView = spotObject.AddComponent<ConqMapSpotView>();

      // The menu is named "Menu_" plus the spot name; the lookup for Menu_Town after the loop
      // depends on this.
      PopUpTween menu = Ui<PopUpTween>("Menu_" + spot.Name, menus);
      spotView.inSpot.AddListener(menu.PopUp);
      // Entering the spot pops the menu up and leaving it slides the menu out.
      spotView.outSpot.AddListener(menu.PopUpDone);
      foreach (var stage in spot.Stages)
      {
        ConqStageView stageView = Ui<ConqStageView>(stage.Name, menu.transform);
        stageView.myStageIndex = stage.Stage;
        stageView.myExtraIndex = stage.Extra;
        stageView.mySpot = spotView;
        // Every stage, shop entries included, gets the three hidden marks before the shop test
        // below.
        foreach (string mark in new[] { "NewMark", "ChallegeMark", "ClearMark" }) Ui(mark, stageView.transform, false);
        // The test is on the name prefix, so any stage starting with "Shop" gets marks but no
        // story popup and no button. Town's only entry, Shop1, is such a stage.
        if (stage.Name.StartsWith("Shop")) continue;
        // Each non-shop stage gets its own popup on the canvas, such as Popup_Story_Stage1 or
        // Popup_Story_Extra1. All of them share the root view's GoStage.
        PopUpTween story = StoryPopup(canvas, stage.Name, root);
        stageView.gameObject.AddComponent<Button>().onClick.AddListener(story.PopUp);
      }
    }
    // Transform.Find with a plain name searches only direct children and returns null when nothing
    // matches, in which case the calls below would throw.
    Transform town = menus.Find("Menu_Town");
    // Open slides the page in before running this block. The block selects "Shop1", shows the
    // dialog, clicks the Buy tab in code so the buy list is the active one, then shows the money.
    Open(town, "Btn_Shop", shop, () =>
    {
      shop.SetShopID("Shop1");
      shop.shopDialog.gameObject.SetActive(true);
      shop.transform.Find("Tab_Buy").GetComponent<Button>().onClick.Invoke();
      shop.ShowMoney();
    });
    Open(town, "Btn_Inventory", inventory, () =>
    {
      // Type 0 is the first tab, Tab_Weapon, following the order in EquipTabs.
      inventory.SetCurSelectedEquipType(0);
      inventory.ShowMoney();
      inventory.ShowDefaultText();
    });
    Open(town, "Btn_Upgrade", upgrade, () =>
    {
      upgrade.SetActiveMode();
      upgrade.ShowDefaultText();
    });
    Open(town, "Btn_HeroSelect", heroSelect, heroSelect.Init);
    // The availability check sits on the upgrade button itself, and its mark is a hidden child of
    // that button.
    UpgradeAvailablityCheck upgradeCheck = town.Find("Btn_Upgrade").gameObject.AddComponent<UpgradeAvailablityCheck>();
    upgradeCheck.upgradeView = upgrade;
    upgradeCheck.upgradeMark = Ui("UpgradeMark", upgradeCheck.transform, false);
    // Each town button gets a child Text named "Text", bound to the menu sheet row paired with it.
    foreach (var label in new[] { ("Btn_Shop", "Shop_Shop"), ("Btn_Inventory", "Inventory"), ("Btn_Upgrade", "Upgrade"), ("Btn_HeroSelect", "SelectHero") })
      TitleScene.Label(town.Find(label.Item1), "Text", label.Item2);

    // Each join event becomes a canvas object carrying a PopUpTween and a ConqFriendEventView that
    // holds the event's conditions. Event 2, for instance, gets stageCleared -1, extraStageCleared
    // 1 and Player_Paladin in willAddedFriendIDs.
    foreach (var joinEvent in JoinEvents)
    {
      GameObject eventObject = Ui("FriendEvent" + joinEvent.Index, canvas);
      eventObject.AddComponent<PopUpTween>();
      ConqFriendEventView friendEvent = eventObject.AddComponent<ConqFriendEventView>();
      friendEvent.myIndex = joinEvent.Index;
      friendEvent.stageCleared = joinEvent.Stage;
      friendEvent.extraStageCleared = joinEvent.Extra;
      friendEvent.isPlayTime10 = joinEvent.PlayTime;
      friendEvent.willAddedFriendIDs = joinEvent.Heroes;
    }

    GameObject counter = new GameObject("PlayTimeCounter");
    // Unity throws if this tag is not defined in the project's tag list.
    counter.tag = "PlayTimeCounter";
    counter.AddComponent<ConqPlayTimeCounterView>();

    // The tutorial is built after HeroSelectPage because it reads that page's face toggles.
    Tutorial(canvas, inventory, heroSelect);
    // The title scene's helper puts the audio settings and the music on this canvas.
    TitleScene.Sound(canvas);
  }

  /// <summary>A UI object (with a RectTransform) under <paramref name="parent"/>.</summary>
  static GameObject Ui(string name, Transform parent, bool active = true)
  {
    // Forwards to GameHost.Ui; objects are active unless the caller passes false.
    return GameHost.Ui(name, parent, active);
  }

  static T Ui<T>(string name, Transform parent, bool active = true) where T : Component
  {
    // Adds T to the new object and returns that component rather than the GameObject.
    return GameHost.Ui(name, parent, active).AddComponent<T>();
  }

  /// <summary>A button under <paramref name="parent"/> that runs <paramref name="click"/>.</summary>
  static Button Click(Transform parent, string name, Action click)
  {
    Button button = Ui<Button>(name, parent);
    // The lambda adapts the Action to the UnityAction that onClick expects; the two delegate types
    // differ.
    button.onClick.AddListener(() => click());
    return button;
  }

  /// <summary>A page: a panel that slides in (PopUpTween) when opened and out when closed.</summary>
  static GameObject Page(Transform canvas, string name)
  {
    GameObject page = Ui(name, canvas);
    PopUpTween tween = page.AddComponent<PopUpTween>();
    // Every page gets an AudioSource; HeroSelectPage mutes its own.
    page.AddComponent<AudioSource>();
    // ShopPage later finds this Btn_Close by name to add a second listener.
    Click(page.transform, "Btn_Close", tween.PopUpDone);
    return page;
  }

  /// <summary>A button that slides a page in, then runs what opening the page does.</summary>
  static void Open(Transform parent, string name, Component page, Action opened)
  {
    // GetComponent runs on every click, so the page's object must carry a PopUpTween (Page adds
    // one), otherwise the click throws. PopUp runs before the opening action.
    Click(parent, name, () => { page.GetComponent<PopUpTween>().PopUp(); opened(); });
  }

  static Text[] Labels(Transform parent, params string[] names)
  {
    // Creates one Text child per name in the given order; callers index the result by that order.
    return Array.ConvertAll(names, n => Ui<Text>(n, parent));
  }

  /// <summary>A prefab: built under the scene, then made an asset.</summary>
  static Transform Prefab(GameObject go)
  {
    // Callers build the object with no parent, convert it here, and keep the Transform, because
    // the prefab fields are Transforms.
    EngineLoop.MakePrefab(go);
    return go.transform;
  }

  /// <summary>The stage info popup, named after its stage: the title, story, battle type and challenge mode.</summary>
  static PopUpTween StoryPopup(Transform canvas, string stage, ConqMainUIRootView root)
  {
    GameObject popup = Ui("Popup_Story_" + stage, canvas);
    PopUpTween tween = popup.AddComponent<PopUpTween>();
    // The returned texts are not kept; they exist only as named children.
    Labels(popup.transform, "Text_Title", "Text_StoryDescription", "Text_Description_BattleType");
    Ui("Image_ChallengeModeLock", popup.transform);
    Toggle challenge = Ui<Toggle>("Toggle_Challenge", popup.transform);
    // isOn is set before the listener is added, so this change does not call ToChallengePanel
    // during the build.
    challenge.isOn = true;
    ConqStoryStageView view = popup.AddComponent<ConqStoryStageView>();
    challenge.onValueChanged.AddListener(on => { if (on) view.ToChallengePanel(); else view.ToNormalPanel(); });
    Click(popup.transform, "Btn_Go", root.GoStage);
    // The close button's label reads the Menu_Cancel row.
    TitleScene.Label(Click(popup.transform, "Btn_Close", tween.PopUpDone).transform, "Text", "Menu_Cancel");
    return tween;
  }

  /// <summary>The character detail panel the pages share: hero faces, stats, skills and equipment.</summary>
  static ConqShowCharDetailView CharDetail(Transform canvas)
  {
    GameObject panel = Ui("CharDetail", canvas);
    ConqShowCharDetailView detail = panel.AddComponent<ConqShowCharDetailView>();
    // The order of these names fixes indices 0 to 15 below; inserting a name shifts every later
    // field.
    Text[] t = Labels(panel.transform, "HeroName", "HP", "Atk", "Def", "AtkSpd", "Dodge", "Crit", "SkillCrit", "SkillEffectX",
      "HPRegen", "LifeDrain", "ExpGainX", "Level", "SkillPoint", "ExplainName", "ExplainDescription");
    detail.heroNameField = t[0]; detail.hpField = t[1]; detail.atkField = t[2]; detail.defField = t[3];
    detail.AtkSpdField = t[4]; detail.DodgeField = t[5]; detail.CritField = t[6]; detail.SkillCritField = t[7];
    detail.SkillEffectXField = t[8]; detail.HPRegenField = t[9]; detail.LifeDrainField = t[10]; detail.ExpGainXField = t[11];
    detail.levelField = t[12]; detail.skillPointField = t[13]; detail.explainNameField = t[14]; detail.explainDescriptionField = t[15];
    detail.charStandingPosition = Ui("CharStand", panel.transform).transform;
    detail.equipWeapon = Ui<Image>("EquipWeapon", panel.transform);
    detail.equipArmor = Ui<Image>("EquipArmor", panel.transform);
    detail.equipAcc1 = Ui<Image>("EquipAcc1", panel.transform);
    detail.equipAcc2 = Ui<Image>("EquipAcc2", panel.transform);
    Image[] skills = new Image[3];
    for (int i = 0; i < 3; i++)
    {
      // Each of the three skill images gets a hidden child named "Toggle".
      skills[i] = Ui<Image>("ActiveSkill" + (i + 1), panel.transform);
      Ui("Toggle", skills[i].transform, false);
    }
    detail.activeSkill1 = skills[0]; detail.activeSkill2 = skills[1]; detail.activeSkill3 = skills[2];
    detail.heroFaceBtnGroup = Ui("HeroFaces", panel.transform).transform;
    // The face button is built unparented and made a prefab. The group it belongs in and the
    // prefab are handed to the detail view separately.
    GameObject face = Ui("HeroFace", null);
    face.AddComponent<Image>();
    face.AddComponent<Button>();
    face.AddComponent<ObservingSkillPoint>().plusMark = Ui("PlusMark", face.transform, false);
    detail.heroFaceBtnPrefab = Prefab(face);
    // Once the scene has started, the panel lists the opened heroes' faces and shows the first assigned hero.
    CallOneFunctionScript start = panel.AddComponent<CallOneFunctionScript>();
    // Listeners run in the order they were added, so PouplateFaces runs before SetCurAssignedChar.
    start.callAt = CallOneFunctionScript.CallAt.Start;
    start.callee.AddListener(detail.PouplateFaces);
    start.callee.AddListener(detail.SetCurAssignedChar);
    return detail;
  }

  /// <summary>The item slot the shop and inventory lists spawn: name, icon, price and the cover shadow.</summary>
  static Transform ItemSlot()
  {
    // Each call builds a new prefab, so the shop and the inventory each get their own slot.
    GameObject slot = Ui("ItemSlot", null);
    ConqItemView view = slot.AddComponent<ConqItemView>();
    view.iconImage = Ui<Image>("Icon", slot.transform);
    view.ItemName = Ui<Text>("Name", slot.transform);
    view.priceField = Ui<Text>("Price", slot.transform);
    view.coverShadow = Ui("Cover", slot.transform, false);
    return Prefab(slot);
  }

  /// <summary>The stat texts a page previews an item or skill with.</summary>
  static Text[] Stats(Transform page)
  {
    // Eleven texts under a "Stats" child. Every page maps indices 0 to 10 in this order, with
    // SkillEffect at 7.
    return Labels(Ui("Stats", page).transform, "HP", "Atk", "Def", "AtkSpd", "Dodge", "Crit", "SkillCrit", "SkillEffect",
      "HPRegen", "LifeDrain", "ExpGainX");
  }

  static ConqShopView ShopPage(Transform canvas, ConqShowCharDetailView detail)
  {
    GameObject page = Page(canvas, "ShopPage");
    ConqShopView shop = page.AddComponent<ConqShopView>();
    shop.conqShowCharDetailView = detail;
    Text[] s = Stats(page.transform);
    shop.hpText = s[0]; shop.atkText = s[1]; shop.defText = s[2]; shop.atkSpdText = s[3]; shop.dodgeText = s[4];
    shop.critText = s[5]; shop.skillCritText = s[6]; shop.SkillEffectText = s[7]; shop.hPRegenText = s[8];
    shop.lifeDrainText = s[9]; shop.expGainXText = s[10];
    shop.itemNameText = Ui<Text>("ItemName", page.transform);
    shop.itemExplainText = Ui<Text>("ItemExplain", page.transform);
    shop.goldText = Ui<Text>("Gold", page.transform);
    shop.shopTitleImage = Ui<Image>("TitleImage", page.transform);
    shop.shopTitle = Ui<Text>("Title", page.transform);
    // The dialog starts inactive until the town's shop button activates it, and its Text sits on
    // the dialog's own object.
    shop.shopDialog = Ui<ShopDialog>("ShopDialog", page.transform, false);
    shop.shopDialog.dialogText = shop.shopDialog.gameObject.AddComponent<Text>();
    shop.itemSlotPrefab = ItemSlot();

    ConqShopInventoryView buy = Ui<ConqShopInventoryView>("BuyItems", page.transform);
    // The buy and sell lists share the shop's slot prefab and point back at the shop.
    buy.itemSlotPrefab = shop.itemSlotPrefab;
    buy.conqShopView = shop;
    ConqSellInventoryView sell = Ui<ConqSellInventoryView>("SellItems", page.transform);
    sell.itemSlotPrefab = shop.itemSlotPrefab;
    sell.conqShopView = shop;
    shop.buyItemInventoryView = buy;
    shop.sellItemInventoryView = sell;
    shop.BuyItemRoot = buy.transform;
    shop.SellItemRoot = sell.transform;

    // Each tab hides the other list before showing its own, then resets the default text and
    // refreshes the list.
    Click(page.transform, "Tab_Buy", () => { sell.gameObject.SetActive(false); buy.gameObject.SetActive(true); shop.ShowBuyDefaultText(); shop.ShowBuyItems(); });
    Click(page.transform, "Tab_Sell", () => { buy.gameObject.SetActive(false); sell.gameObject.SetActive(true); shop.ShowSellDefaultText(); shop.ShowSellItems(); });
    // Tab indices 0 to 3 select weapon, armor, first and second accessory.
    EquipTabs(page.transform, shop.SetCurSelectedEquipType);
    // This adds a second listener to Page's close button, so closing runs PopUpDone first and then
    // hides the dialog.
    page.transform.Find("Btn_Close").GetComponent<Button>().onClick.AddListener(() => shop.shopDialog.gameObject.SetActive(false));
    return shop;
  }

  /// <summary>The weapon, armor and accessory tabs of a page.</summary>
  static void EquipTabs(Transform page, Action<int> select)
  {
    string[] tabs = { "Tab_Weapon", "Tab_Armor", "Tab_Acc1", "Tab_Acc2" };
    for (int i = 0; i < tabs.Length; i++)
    {
      // A for loop shares one variable across its iterations. Without this copy, every tab would
      // call select(4), the value left after the loop ends.
      int type = i;
      Click(page, tabs[i], () => select(type));
    }
  }

  static ConqInventoryMangerView InventoryPage(Transform canvas, ConqShowCharDetailView detail)
  {
    GameObject page = Page(canvas, "InventoryPage");
    ConqInventoryMangerView inventory = page.AddComponent<ConqInventoryMangerView>();
    inventory.conqShowCharDetailView = detail;
    Text[] s = Stats(page.transform);
    inventory.hpText = s[0]; inventory.atkText = s[1]; inventory.defText = s[2]; inventory.atkSpdText = s[3];
    inventory.dodgeText = s[4]; inventory.critText = s[5]; inventory.skillCritText = s[6]; inventory.SkillEffectText = s[7];
    inventory.hPRegenText = s[8]; inventory.lifeDrainText = s[9]; inventory.expGainXText = s[10];
    inventory.itemNameText = Ui<Text>("ItemName", page.transform);
    inventory.itemExplainText = Ui<Text>("ItemExplain", page.transform);
    inventory.goldText = Ui<Text>("Gold", page.transform);
    // The inventory builds its own slot prefab, separate from the shop's.
    inventory.itemSlotPrefab = ItemSlot();

    ConqCharacterInventoryView items = Ui<ConqCharacterInventoryView>("InvenItems", page.transform);
    items.itemSlotPrefab = inventory.itemSlotPrefab;
    items.conqInventoryMangerView = inventory;
    inventory.charItemsView = items;
    inventory.InvenItemRoot = items.transform;

    EquipTabs(page.transform, inventory.SetCurSelectedEquipType);
    Click(page.transform, "Btn_UnEquip", inventory.UnEquipItem);
    return inventory;
  }

  static ConqUpgradeView UpgradePage(Transform canvas, ConqShowCharDetailView detail)
  {
    GameObject page = Page(canvas, "UpgradePage");
    ConqUpgradeView upgrade = page.AddComponent<ConqUpgradeView>();
    upgrade.conqShowCharDetailView = detail;
    Text[] s = Stats(page.transform);
    upgrade.hpText = s[0]; upgrade.atkText = s[1]; upgrade.defText = s[2]; upgrade.atkSpdText = s[3]; upgrade.dodgeText = s[4];
    upgrade.critText = s[5]; upgrade.skillCritText = s[6]; upgrade.SkillEffectText = s[7]; upgrade.hPRegenText = s[8];
    upgrade.lifeDrainText = s[9]; upgrade.expGainXText = s[10];
    upgrade.explainNameField = Ui<Text>("ExplainName", page.transform);
    upgrade.explainField = Ui<Text>("Explain", page.transform);
    upgrade.skillItemRoot = Ui("Skills", page.transform).transform;

    // The skill slot is built like the item slot, but with level and name texts in place of a
    // price.
    GameObject slot = Ui("SkillSlot", null);
    ConqSkillView skill = slot.AddComponent<ConqSkillView>();
    skill.iconImage = Ui<Image>("Icon", slot.transform);
    skill.levelField = Ui<Text>("Level", slot.transform);
    skill.skillNameField = Ui<Text>("Name", slot.transform);
    skill.coverShadow = Ui("Cover", slot.transform, false);
    upgrade.skillItemSlotPrefab = Prefab(slot);

    GameObject reset = Ui("ResetPopup", page.transform);
    upgrade.resetPopUp = reset.AddComponent<PopUpTween>();
    upgrade.resetPriceText = Ui<Text>("ResetPrice", reset.transform);
    upgrade.resetGoldText = Ui<Text>("ResetGold", reset.transform);
    upgrade.resetNotEnoughtMoney = Ui("NotEnoughMoney", reset.transform, false);
    // The punch tween sits on the hidden not-enough-money object.
    upgrade.resetPunch = upgrade.resetNotEnoughtMoney.AddComponent<PunchTweenX>();
    Click(reset.transform, "Btn_Reset", upgrade.ResetSkills);
    // SetResetPrice runs before the reset popup is shown.
    Click(page.transform, "Btn_ResetSkills", () => { upgrade.SetResetPrice(); upgrade.resetPopUp.PopUp(); });
    Click(page.transform, "Tab_Active", upgrade.SetActiveMode);
    Click(page.transform, "Tab_Passive", upgrade.SetPassiveMode);

    GameObject mainSkill = Ui("MainSkill", page.transform);
    MainSkillSelectManager select = mainSkill.AddComponent<MainSkillSelectManager>();
    select.view = upgrade;
    select.charView = detail;
    select.toggles = new Toggle[3];
    // In one ToggleGroup, at most one of the three main-skill toggles is on at a time.
    ToggleGroup group = mainSkill.AddComponent<ToggleGroup>();
    for (int i = 0; i < 3; i++)
    {
      select.toggles[i] = Ui<Toggle>("MainSkill" + (i + 1), mainSkill.transform);
      select.toggles[i].gameObject.AddComponent<Image>();
      select.toggles[i].group = group;
    }
    Click(page.transform, "Btn_MainSkill", select.Init);
    TitleScene.Label(Click(mainSkill.transform, "Btn_OK", select.SetMainSkill).transform, "Text", "Menu_OK");

    // AddTestData lives on the page and is reached only through Btn_DebugExpGold.
    AddTestData debug = page.AddComponent<AddTestData>();
    debug.view = upgrade;
    Click(page.transform, "Btn_DebugExpGold", debug.AddExpAndGold);
    return upgrade;
  }

  static ConqFriendSelectView HeroSelectPage(Transform canvas, ConqShowCharDetailView detail)
  {
    GameObject page = Page(canvas, "HeroSelectPage");
    // This page's AudioSource, added by Page, is muted.
    page.GetComponent<AudioSource>().mute = true;
    ConqFriendSelectView select = page.AddComponent<ConqFriendSelectView>();
    select.conqShowCharDetailView = detail;
    select.faceGroup = Ui("Faces", page.transform).transform;
    for (int i = 0; i < 12; i++)
    {
      GameObject face = Ui("Face" + (i + 1), select.faceGroup);
      face.AddComponent<Image>();
      Toggle toggle = face.AddComponent<Toggle>();
      face.AddComponent<KeepMyIndexScript>().conqShowCharDetailView = detail;
      // The method is bound by name, so Face3 calls SelectedSlot3. Each SelectedSlot1 to
      // SelectedSlot12 must exist on the view as a void method taking one bool, or CreateDelegate
      // throws during the build.
      var slot = (Action<bool>)Delegate.CreateDelegate(typeof(Action<bool>), select, "SelectedSlot" + (i + 1));
      // The lambda adapts the Action<bool> to the UnityAction<bool> the toggle expects.
      toggle.onValueChanged.AddListener(on => slot(on));
    }
    FriendNonSelectCheck check = page.AddComponent<FriendNonSelectCheck>();
    check.friendView = select;
    GameObject warning = Ui("NoHeroWarning", page.transform, false);
    check.whenNon.AddListener(() => warning.SetActive(true));
    // The selection is saved before the page slides out; with no hero chosen, only the warning is
    // shown.
    check.whenOk.AddListener(() => { select.SaveAssignedFriendsData(); page.GetComponent<PopUpTween>().PopUpDone(); });
    TitleScene.Label(Click(page.transform, "Btn_OK", check.CheckNoFriendSelect).transform, "Text", "Menu_OK");
    return select;
  }

  /// <summary>The tutorial: its cuts, the two heroes it picks (the first two face toggles) and its equip lesson.</summary>
  static void Tutorial(Transform canvas, ConqInventoryMangerView inventory, ConqFriendSelectView heroSelect)
  {
    GameObject cuts = Ui("Tutorial", canvas);
    TutorialManager tutorial = cuts.AddComponent<TutorialManager>();
    tutorial.view = inventory;
    // Children 0 and 1 are Face1 and Face2, so this depends on the creation order in
    // HeroSelectPage.
    tutorial.ruToggle = heroSelect.faceGroup.GetChild(0).GetComponent<Toggle>();
    tutorial.robinToggle = heroSelect.faceGroup.GetChild(1).GetComponent<Toggle>();
    tutorial.startCut = Ui("StartCut", cuts.transform, false);
    tutorial.heroSelectCut = Ui("HeroSelectCut", cuts.transform, false);
    tutorial.invenCut = Ui("InvenCut", cuts.transform, false);
    tutorial.upgardeCut = Ui("UpgradeCut", cuts.transform, false);
    tutorial.shopCut = Ui("ShopCut", cuts.transform, false);
    // Marks the main tutorial done, then hides the start cut. The other cuts are created inactive,
    // and nothing here activates them.
    Click(tutorial.startCut.transform, "Btn_Done", () => { tutorial.MainTutorialDone(); tutorial.startCut.SetActive(false); });
    TutorialItem lesson = Ui<TutorialItem>("TutorialItem", tutorial.invenCut.transform);
    lesson.view = inventory;
    // The first click selects type 1, the armor tab; the second click hides the inventory cut.
    lesson.whenFirstClick.AddListener(() => inventory.SetCurSelectedEquipType(1));
    lesson.whenSecondClick.AddListener(() => tutorial.invenCut.SetActive(false));
  }
}
