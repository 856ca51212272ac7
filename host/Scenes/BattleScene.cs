// What a battle scene (one per stage, named after it) holds: the level's root views, the camera, the ground, the
// touch markers, the skill panel, the dialogue, the scene queue that plays the stage, the stage's spawner, and the
// prefabs the level loads by path (the heroes) or holds (the enemies of its waves).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using EngineScenes = UnityEngine.SceneManagement.SceneManager;

public static class BattleScene
{
  /// <summary>Each hero (its prefab under prefabs/Characters/) with its behaviour and whether it shoots.</summary>
  static readonly (string Id, Type Behaviour, bool Shoots)[] Heroes =
  {
    ("Player_KnightHero", typeof(ConqKnightHeroBehavior), false), ("Player_Paladin", typeof(ConqPaladinBehavior), false),
    ("Player_CursedKnight", typeof(ConqCursedKnightBehavior), false), ("Player_Spartan", typeof(ConqSpartanBehavior), false),
    ("Player_Ranger", typeof(ConqRangeArcherBehavior), true), ("Player_IceWizard", typeof(ConqIceWizardBehavior), true),
    ("Player_FireMage", typeof(ConqFireMageBehavior), true), ("Player_MysteriousMage", typeof(ConqMysteriousMageBehavior), true),
    ("Player_DarkMage", typeof(ConqDarkMageBehavior), true), ("Player_Cleric", typeof(ConqClericBehavior), true),
    ("Player_BotanicalWitch", typeof(ConqBotanicalWitchBehavior), true), ("Player_EasternMaster", typeof(ConqEasternMasterBehavior), false),
  };

  /// <summary>Each boss (its CharacterSheet id) with its behaviour, whether it shoots, and the boss stage whose wave it
  /// ends: every fifth main stage (whose opening talk warns of it) and Stage31 (which, like them, always drops loot).</summary>
  public static readonly (string Id, Type Behaviour, bool Shoots, string Stage)[] Bosses =
  {
    ("Enemy_OgreBossMon1", typeof(ConqOgreBossBehavior), false, "Stage5"), ("Enemy_MonarchBoss1", typeof(ConqMonarchBossBehavior), false, "Stage10"),
    ("Enemy_WitchBossMon2", typeof(ConqWitchBossBehavior), true, "Stage15"), ("Enemy_GiantWolfBossMon", typeof(ConqGiantWolfBossBehavior), false, "Stage20"),
    ("Enemy_TreeBombBoss", typeof(ConqTreeMonsterBoss), true, "Stage20"), ("Enemy_WizardBoss2", typeof(ConqWizardBossBehavior), true, "Stage25"),
    ("Enemy_KnightBossMon3", typeof(ConqKnightBossBehavior), false, "Stage30"), ("Enemy_WhiteKnightBossMon3", typeof(ConqMadamBossBehavior), false, "Stage30"),
    ("Enemy_GoldKnightBossMon3", typeof(ConqGoldKnightBossBehavior), false, "Stage30"), ("Enemy_GodBoss", typeof(ConqGodBossBehavior), true, "Stage31"),
    ("Enemy_AnubisBoss3", typeof(ConqAnubisBossBehavior), true, "Stage35"),
  };

  static Transform effect, weakGoblin, goblin, archer;
  static Transform[] bossPrefabs;

  public static void Build()
  {
    string stage = EngineScenes.GetActiveScene().name;
    RegisterPrefabs();
    GameHost.Hold<ConqBattleSceneManager>()._ToMainTransition._Scenes = new[] { "MainScene" };

    GameObject camera = new GameObject("Main Camera");
    camera.tag = "MainCamera";
    camera.AddComponent<Camera>();
    camera.transform.position = new Vector3(0f, 100f, -500f);
    // Once the screen has cleared, the camera follows the knight (Init finds him) on from the start to the ground's
    // end, at its height.
    CameraFollowGameMain follow = camera.AddComponent<CameraFollowGameMain>();
    follow.minXAndY = new Vector2(0f, 100f);
    follow.maxXAndY = new Vector2(1700f, 100f);

    Tagged("CirclePoint").AddComponent<SpriteRenderer>();
    GameObject circleMe = Tagged("CirclePointMe");
    circleMe.AddComponent<SpriteRenderer>();
    GameObject line = Child(circleMe, "Line");
    line.AddComponent<LineRenderer>();
    line.AddComponent<LineRendererDottedLine>();

    GameObject ground = new GameObject("GroundRect");
    ground.AddComponent<MeshRenderer>().bounds = new Bounds(Vector3.zero, new Vector3(4000f, 0f, 200f));
    ground.AddComponent<GroundScript>();
    Transform station = new GameObject("BattleStation").transform;
    // The pool's container stands in the station: the fighters it spawns are counted there.
    DarkTonic.CoreGameKit.PoolBoss.Trans.SetParent(station, false);
    new GameObject("WaveText").AddComponent<Text>();

    GameObject uiObject = new GameObject("LevelUIRoot");
    uiObject.AddComponent<AudioSource>();
    ConqLevelUIRootView ui = uiObject.AddComponent<ConqLevelUIRootView>();
    GameObject levelObject = new GameObject("LevelRoot");
    ConqLevelRootView level = levelObject.AddComponent<ConqLevelRootView>();
    level.StageName = stage;
    level.fadeHalf = Child(levelObject, "FadeHalf", false);

    ui.winWindow = Child(uiObject, "WinWindow").AddComponent<RectTransform>().gameObject.AddComponent<PopUpTween>();
    ui.LoseWindow = Child(uiObject, "LoseWindow").AddComponent<RectTransform>().gameObject.AddComponent<PopUpTween>();
    ui.stageTitle = Child(uiObject, "StageTitle").AddComponent<Text>();
    ui.goldText = Child(uiObject, "GoldText").AddComponent<Text>();
    ui.lootItemText = Child(uiObject, "LootItemText").AddComponent<Text>();
    ui.winPopupText = Child(uiObject, "WinPopupText").AddComponent<Text>();
    ui.lootItemImage = Child(uiObject, "LootItemImage").AddComponent<Image>();
    ui.FadeOut = Child(uiObject, "FadeOut", false);
    // The opening fade: once the screen has cleared, the stage starts.
    ui.FadeIn = Child(uiObject, "FadeIn", false);
    ui.FadeIn.AddComponent<SpriteRenderer>();
    FadeInOutByDotTween fadeIn = ui.FadeIn.AddComponent<FadeInOutByDotTween>();
    fadeIn.tweenType = FadeInOutByDotTween.TweenType.FadeOut;
    fadeIn.from = 1f;
    fadeIn.dutation = 0.5f;
    fadeIn.onComplete.AddListener(ui.StageStart);
    fadeIn.onComplete.AddListener(follow.Init);
    ConqGameCoreEnemyObserver observer = Child(uiObject, "UIOverayCanvas").AddComponent<ConqGameCoreEnemyObserver>();
    observer.isLateInit = true;
    // The speed button (its label names the speed a tap switches to), the pause button with its popup, the music.
    SpeedControl speed = Child(uiObject, "Btn_Speed").AddComponent<SpeedControl>();
    speed.text = Child(speed.gameObject, "Text").AddComponent<Text>();
    PauseManager pause = Child(uiObject, "Btn_Pause").AddComponent<PauseManager>();
    pause.popUp = GameHost.Ui("PausePopup", uiObject.transform).AddComponent<PopUpTween>();
    TitleScene.Label(pause.popUp.transform, "Title", "Pause");
    Button resume = TitleScene.Label(pause.popUp.transform, "Btn_Resume", "Resume").gameObject.AddComponent<Button>();
    resume.onClick.AddListener(pause.Resume);
    resume.onClick.AddListener(pause.popUp.PopUpDone);
    TitleScene.Music();

    // One skill button a hero: face, health bar, marks, cool-down cover and the fire button it uncovers.
    GameObject panel = Tagged("SkillButtonParent");
    SkillPanelScript skills = panel.AddComponent<SkillPanelScript>();
    ui.skillButtons = new GameObject[4];
    skills.coolDownCovers = new Image[4];
    skills.fireButtons = new GameObject[4];
    for (int i = 0; i < 4; i++)
    {
      int index = i;
      GameObject button = Child(panel, "SkillButton" + i, false);
      button.AddComponent<Image>();
      GameObject slider = Child(button, "HPSlider");
      // The health bar stands full until the hero's HP first changes.
      slider.AddComponent<Slider>().value = 1f;
      Child(Child(slider, "Fill Area"), "Fill").AddComponent<Image>();
      Child(button, "SelectedMark", false);
      Child(button, "TargetedMark", false);
      GameObject cover = Child(button, "CoolDownCover");
      skills.coolDownCovers[i] = cover.AddComponent<Image>();
      CoolTimeWidgetScript coolTime = cover.AddComponent<CoolTimeWidgetScript>();
      GameObject fire = Child(button, "SkillFireButton", false);
      skills.fireButtons[i] = fire;
      coolTime.whenDone.AddListener(() => fire.SetActive(true));
      fire.AddComponent<Button>().onClick.AddListener(() =>
      {
        ui.ExecuteFireAllySkill(index);
        fire.SetActive(false);
        cover.SetActive(true);
      });
      ui.skillButtons[i] = button;
    }

    GameObject dialogRoot = new GameObject("DialogRoot");
    foreach (string side in new[] { "Panel_Dialog_Left", "Panel_Dialog_Right" })
    {
      GameObject dialogPanel = Child(dialogRoot, side);
      Child(dialogPanel, "DialogImage").AddComponent<Image>();
      Child(Child(dialogPanel, "BG"), "DialogText").AddComponent<Text>();
    }
    Child(dialogRoot, "Panel_TouchInput").AddComponent<DialogPlayNextOnClick>();
    DialogQueue dialog = new GameObject("Dialog").AddComponent<DialogQueue>();

    // The stage: the opening talk, then the fight; the wave cleared, the after-fight talk and the win (or, in the
    // arena, the next wave).
    MySpawner spawner = new GameObject("Spawner").AddComponent<MySpawner>();
    ui.mySpawner = spawner;
    LevelSceneQManager queue = new GameObject("SceneQueue").AddComponent<LevelSceneQManager>();
    dialog.whenEnd.AddListener(queue.PlayNextSceneQ);
    queue.sceneQ = new[] { Scene(1f, dialog.BeginTalk), Scene(0f, level.SetAllActiveAI, spawner.BeginSpawn), Scene(1f, dialog.BeginEndTalk), Scene(1f, ui.ExecuteWinGame) };
    // The places at the field's right side where the arena's waves and the stages' bosses stand.
    spawner.customPos1 = spawner.customPos2 = spawner.customPos3 = Child(levelObject, "RightSide").transform;
    spawner.customPos4 = spawner.customPos5 = spawner.customPos6 = Child(levelObject, "RightSideBack").transform;
    spawner.customPos1.position = new Vector3(200f, 0f, -30f);
    spawner.customPos4.position = new Vector3(240f, 0f, 30f);
    if (stage == "Arena")
    {
      spawner.isInfinitMode = true;
      spawner.enemyPrefabForInfinitModeTier1 = spawner.enemyPrefabForInfinitModeTier2 = spawner.enemyPrefabForInfinitModeTier3 =
        spawner.enemyPrefabForInfinitModeTier4 = spawner.enemyPrefabForInfinitModeTier5 = spawner.enemyPrefabForInfinitModeTier6 = new[] { goblin, archer };
      // The boss waves (the 20th, 40th, then every 25th) bring the ogre and the monarch (places 1 and 2; 0 is unused).
      spawner.enemyPrefabForInfinitModeTierBoss = new[] { bossPrefabs[5], bossPrefabs[0], bossPrefabs[1] };
      spawner.whenSpawnedEnemyEliminated.AddListener(spawner.BeginSpawn);
    }
    else
    {
      spawner.isLastWave = true;
      spawner.conqSpawn = new[] { new ConqSpawn { enemyPrefab = new[] { weakGoblin, goblin }, spawnPoint = new[] { ConqSpawn.SpawnPoint.Front, ConqSpawn.SpawnPoint.RightLow }, spawnNumber = new[] { 2f, 1f } } };
      // A boss stage's bosses come a second later and stand at the right side, on screen (the tree cannot walk).
      Transform[] bosses = bossPrefabs.Where((b, i) => Bosses[i].Stage == stage).ToArray();
      if (bosses.Length > 0)
        spawner.conqSpawn = new[] { spawner.conqSpawn[0], new ConqSpawn { enemyPrefab = bosses, spawnPoint = Array.ConvertAll(bosses, b => ConqSpawn.SpawnPoint.CustomPos1), spawnNumber = Array.ConvertAll(bosses, b => 1f), spawnDelay = 1f } };
      spawner.whenSpawnedEnemyEliminated.AddListener(queue.PlayNextSceneQ);
    }

    // The tutorial's field holds the three heroes open from the start, whoever the party is.
    if (stage == "Tutorial")
      foreach (string hero in new[] { "Player_KnightHero", "Player_Ranger", "Player_Cleric" })
        UnityEngine.Object.Instantiate(Resources.Load<GameObject>("prefabs/Characters/" + hero), new Vector3(-40f * station.childCount, 0f, station.childCount % 2 != 0 ? 30f : -30f), Quaternion.identity, station);
  }

  /// <summary>A character prefab in its plainest form: the view, behaviour and targetting on a walking agent, its
  /// art (animator, body, head, weapon, and a shooter for those who shoot), its health bar and its text HUD.</summary>
  public static Transform Character(string id, Type view, Type behaviour, bool shoots)
  {
    GameObject go = EngineLoop.NewPrefab(id);
    bool enemy = view == typeof(ConqEnemyView);
    if (enemy) go.tag = "Enemy";
    else
    {
      // The camera's Init looks for a hero by its tag; a picked hero shows its attack range as a circle.
      go.tag = "Player";
      go.AddComponent<LineRenderer>();
      go.AddComponent<DrawCircleUnderObject>();
    }
    go.AddComponent<NavMeshAgent>().stoppingDistance = 5f;
    go.AddComponent<NavMeshObstacle>().enabled = false;
    go.AddComponent<AudioSource>();
    GameObject art = Child(go, "Art");
    art.AddComponent<Animator>();
    GameObject body = Child(art, "Body");
    body.AddComponent<SpriteRenderer>();
    body.transform.localPosition = new Vector3(0f, 15f, 0f);
    Child(body, "Helm").AddComponent<SpriteRenderer>();
    // An enemy's art can dissolve away and back (with its shadow and health bar), as the god's skill makes them.
    if (enemy)
    {
      Child(art, "Shadow").AddComponent<SpriteRenderer>();
      art.AddComponent<DissolveAll>();
    }
    GameObject sword = Child(body, "Sword");
    sword.AddComponent<SpriteRenderer>();
    if (shoots)
    {
      art.AddComponent<ShotScript>().arrowPrefab = effect;
      foreach (string point in new[] { "FirePoint", "FireSkullPoint", "FirePoisonBallPoint" }) Child(art, point);
    }
    GameObject health = Child(go, "HealthDisplay");
    health.AddComponent<HealthDisplayScript>();
    Child(health, "HealthBar").AddComponent<SpriteRenderer>();
    Child(health, "HealthBarRed").AddComponent<SpriteRenderer>();
    GameObject hud = Child(go, "HUD");
    Child(hud, "Canvas");
    hud.AddComponent<HUDScript>();

    ConqCharacterView characterView = (ConqCharacterView)go.AddComponent(view);
    characterView._ID = id;
    characterView._AttackRange = shoots ? 180f : 40f;
    characterView._SpotRange = 2000f;
    characterView.MySword = sword.transform;
    if (!enemy) ((ConqFriendView)characterView)._FriendIndex = ConqDataDB.Instance.GetCharSheetRowData(id)._index;
    Fill(go.AddComponent(behaviour));
    go.AddComponent(id == "Player_Cleric" ? typeof(ConqWeakestAllyTargetting) : typeof(ConqCloestFirstTargetting));
    ConqSkillActionStrategy strategy = go.AddComponent<ConqSkillActionStrategy>();
    if (enemy)
    {
      // An enemy's first contact plays for a second before it picks a victim: its entrance walk ends first.
      ((ConqEnemyView)characterView).firstContactActionTime = 1f;
      ((ConqEnemyView)characterView).whenFirstContact.AddListener(strategy.StartAutoSkill);
    }
    return go.transform;
  }

  static void RegisterPrefabs()
  {
    if (effect != null) return;
    effect = EngineLoop.NewPrefab("Effect").transform;
    effect.gameObject.AddComponent<AutoDespawnInTime>().duration = 1f;
    Resources.Register("Prefabs/ETC/Status/Poisoned", effect);
    GameObject text = EngineLoop.NewPrefab("Text");
    text.AddComponent<Text>();
    text.AddComponent<DG.Tweening.DOTweenAnimation>();
    text.AddComponent<AutoDespawnInTime>().duration = 1.5f;
    Resources.Register("Prefabs/UIPrefab/Text", text);
    foreach (var hero in Heroes)
      Resources.Register("prefabs/Characters/" + hero.Id, Character(hero.Id, typeof(ConqFriendView), hero.Behaviour, hero.Shoots).gameObject);
    weakGoblin = Character("Enemy_TutorialGoblin", typeof(ConqEnemyView), typeof(ConqMeleeBehavior), false);
    goblin = Character("Enemy_GoblinMelee", typeof(ConqEnemyView), typeof(ConqMeleeBehavior), false);
    archer = Character("Enemy_Archer1", typeof(ConqEnemyView), typeof(ConqRangeArcherBehavior), true);
    // The bosses; the skull bombs of those that have them fall every 30 s (their strategy's extra event).
    bossPrefabs = Array.ConvertAll(Bosses, b => Character(b.Id, typeof(ConqEnemyView), b.Behaviour, b.Shoots));
    foreach (Transform boss in bossPrefabs)
    {
      MethodInfo skullBomb = boss.GetComponent<ConqCharacterBehavior>().GetType().GetMethod("Skill4");
      if (skullBomb == null) continue;
      ConqSkillActionStrategy strategy = boss.GetComponent<ConqSkillActionStrategy>();
      strategy.extraSchuledEventTime = 30f;
      strategy.whenExtraEvent.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), boss.GetComponent<ConqCharacterBehavior>(), skullBomb));
    }
  }

  /// <summary>The effects and sounds a behaviour's prefab carries: every effect slot gets the plain effect (a servant
  /// slot the goblin), every sound slot a (silent) clip; and the parts of it some skills use: fire points and the body
  /// (children of the art), the face (the helm's renderer), a spawner of two goblins, the ray attackers, the skull
  /// root with a place for each hero's skull (a dissolving, animated skull prefab), the skull bombs' turning root,
  /// the bounds that show a side.</summary>
  static void Fill(Component behaviour)
  {
    Transform art = behaviour.transform.Find("Art");
    foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
    {
      object value = field.GetValue(behaviour);
      if (value != null && !(value is Array array && array.Length == 0)) continue;
      object part = null;
      if (field.FieldType == typeof(Transform))
      {
        if (field.Name.EndsWith("Point")) part = Child(art.gameObject, field.Name).transform;
        else if (field.Name == "myBody") part = art.Find("Body");
        else if (field.Name.StartsWith("servantPrefab")) part = goblin;
        else if (field.Name == "skullRoot2") part = SkullRoot(behaviour.gameObject, "SkullRoot").transform;
        else if (field.Name == "skullPrefab")
        {
          GameObject skull = EngineLoop.NewPrefab("Skull");
          skull.AddComponent<Animator>();
          skull.AddComponent<DissolveAll>().isNotChar = true;
          part = skull.transform;
        }
        else part = effect;
      }
      else if (field.FieldType == typeof(AudioClip)) part = Resources.Load<AudioClip>("Sound/" + field.Name);
      else if (field.FieldType == typeof(AudioClip[])) part = new[] { Resources.Load<AudioClip>("Sound/" + field.Name) };
      else if (field.FieldType == typeof(SkullRootScript))
      {
        GameObject root = SkullRoot(behaviour.gameObject, "SkullBombRoot");
        root.AddComponent<DG.Tweening.DOTweenAnimation>().endValueFloat = 1f;
        SkullRootScript skullRoot = root.AddComponent<SkullRootScript>();
        skullRoot.skullPositons = new DG.Tweening.DOTweenAnimation[0];
        part = skullRoot;
      }
      else if (field.FieldType == typeof(SpriteRenderer)) part = art.Find("Body/Helm").GetComponent<SpriteRenderer>();
      else if (field.FieldType == typeof(GameObject)) part = Child(behaviour.gameObject, field.Name, false);
      else if (field.FieldType == typeof(MySpawner))
      {
        MySpawner spawner = Child(behaviour.gameObject, "Spawner").AddComponent<MySpawner>();
        spawner.conqSpawn = new[] { new ConqSpawn { enemyPrefab = new[] { goblin }, spawnPoint = new[] { ConqSpawn.SpawnPoint.RightCenter }, spawnNumber = new[] { 2f } } };
        part = spawner;
      }
      else if (field.FieldType == typeof(SimpleAttacker[]))
      {
        SimpleAttacker[] attackers = new SimpleAttacker[2];
        for (int i = 0; i < 2; i++)
        {
          GameObject attacker = Child(behaviour.gameObject, "SimpleAttacker" + i);
          Child(attacker, "Razor");
          Child(attacker, "UnderCircle");
          attackers[i] = attacker.AddComponent<SimpleAttacker>();
        }
        part = attackers;
      }
      if (part != null) field.SetValue(behaviour, part);
    }
  }

  /// <summary>A skull root: four places above the field, a hero's width apart.</summary>
  static GameObject SkullRoot(GameObject owner, string name)
  {
    GameObject root = Child(owner, name);
    for (int i = 0; i < 4; i++) Child(root, "Skull" + i).transform.localPosition = new Vector3(40f * i - 60f, 150f, 0f);
    return root;
  }

  static SceneQ Scene(float delay, params UnityAction[] calls)
  {
    SceneQ entry = new SceneQ { seceneEvent = new UnityEvent(), delay = delay };
    foreach (UnityAction call in calls) entry.seceneEvent.AddListener(call);
    return entry;
  }

  static GameObject Tagged(string tag)
  {
    GameObject go = new GameObject(tag);
    go.tag = tag;
    return go;
  }

  static GameObject Child(GameObject parent, string name, bool active = true)
  {
    GameObject go = new GameObject(name);
    go.transform.SetParent(parent.transform, false);
    go.SetActive(active);
    return go;
  }
}
