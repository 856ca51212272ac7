/*
 * Drives small engine components on the game clock and checks what they do to their objects. Each
 * test builds its objects with Hold, setting fields in a lambda. It then advances time with
 * Seconds or Frames, or enters a scene through typed console commands, and asserts positions,
 * colours, scales, logs and pool state. The waits are picked around each component's delay and
 * duration, so one check lands midway and the next after the end.
 */
using DarkTonic.CoreGameKit;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The small engine components do what their names say when the engine calls them.
public class ComponentTests : GeneralTest
{
  [Fact]
  public void TweensChangeTheirValuesOverTimeAndTellWhenDone()
  {
    // Counts onComplete calls, so the last check shows the fade reports its end exactly once and
    // not before.
    int done = 0;
    FadeInOutByDotTween fade = Hold<FadeInOutByDotTween>("Fade", f =>
    {
      f.tweenType = FadeInOutByDotTween.TweenType.FadeOut;
      // A 1 s delay and a 1 s duration make the fade run from 1 s to 2 s, so the check at 1.5 s
      // falls midway and the one at 2.5 s after the end. The move tweens below use the same
      // timing.
      f.from = 1; f.delay = 1; f.dutation = 1;
      f.onComplete.AddListener(() => done++);
    }, typeof(SpriteRenderer));
    Transform target = new GameObject("Target").transform;
    Hold<MoveTween>("Move", m => { m.targetTransform = target; m.destination = new Vector3(10, 5, 0); m.duration = 1; m.delay = 1; });
    // No delay and 2 s long: at 1.5 s the scale is three quarters through, and at 2.5 s it is
    // done.
    ScaleTweenByDotTween scale = Hold<ScaleTweenByDotTween>("Scale", s => { s.sourceScale = Vector3.zero; s.destScale = Vector3.one; s.duration = 2; });
    RectTransform ui = new GameObject("Panel", typeof(RectTransform)).GetComponent<RectTransform>();
    Hold<MoveTweenUI>("MoveUI", m => { m.targetUITransform = ui; m.startPosition = new Vector3(0, -100, 0); m.duration = 1; m.delay = 1; });
    Material material = fade.GetComponent<Renderer>().material;
    Assert.Equal(Vector3.zero, scale.transform.localScale);

    Seconds(1.5f);   // each on its way (the values on it are the tween library's)
    Assert.InRange(material.color.a, 0.01f, 0.99f);
    Assert.InRange(target.position.x, 0.01f, 9.99f);
    Assert.InRange(scale.transform.localScale.x, 0.01f, 0.99f);
    Assert.InRange(ui.anchoredPosition.y, -99.9f, -0.1f);
    Assert.Equal(0, done);

    // 2.5 s in all: every tween has ended and holds its end value exactly.
    Seconds(1);
    Assert.Equal(0f, material.color.a);
    Assert.Equal(new Vector3(10, 5, 0), target.position);
    Assert.Equal(Vector3.one, scale.transform.localScale);
    Assert.Equal(Vector2.zero, ui.anchoredPosition);
    Assert.Equal(1, done);
  }

  [Fact]
  public void CamerasFollowWithinTheirBoundsAndTheBackgroundFollowsTheCamera()
  {
    SavedGame(0, more: save => save.selectedFriend[0] = 0);   // the knight's party
    Type("ConqGameCore.LoadSavedData 1", "ConqStartUIRoot.ToMain", "frames 2", "ConqMainUIRoot.ToBattle Stage1", "frames 2");
    EventSystem.Click(GameObject.Find("Btn_Speed"));   // full speed
    Camera camera = Camera.main;
    CameraFollowGameMain follow = camera.GetComponent<CameraFollowGameMain>();
    ParallaxByScale sky = Hold<ParallaxByScale>("Sky", p => { p.parallaxScale = 0.5f; p.smoothing = 60; });
    Seconds(1);   // the screen has cleared: the battle's camera follows the knight
    Assert.Equal("Player_KnightHero", follow.player.GetComponent<ConqFriendView>()._ID);
    // Sending the knight to x 3000 drives the camera against the battle's bound, so its x stops at
    // 1700.
    follow.player.position = new Vector3(3000, 0, 30);
    Transform player = new GameObject("Hero").transform;
    player.position = new Vector3(50, 0, 30);
    // The shadow copies only x from the hero, so its x ends at the hero's 50.
    Transform feet = Hold<SyncTransformX>("Shadow", s => s.syncTarget = player).transform;

    Seconds(2);
    Assert.Equal(new Vector3(1700, 100, -500), camera.transform.position);   // within the battle's bounds
    // The expected x of about -850 is -0.5 (the parallaxScale) times the camera's 1700. The
    // half-unit margin allows for smoothing.
    Assert.InRange(sky.transform.position.x, -850.5f, -849.5f);
    Assert.Equal(50f, feet.position.x);

    BoxCollider map = new GameObject("Map", typeof(BoxCollider)).GetComponent<BoxCollider>();
    map.size = new Vector3(100, 1, 60);
    camera.orthographicSize = 10; camera.aspect = 2;
    CameraFollowXZ xz = Hold<CameraFollowXZ>("FollowXZ", c => { c.map = map; c.player = player; });
    // The player is put far outside the 100 by 60 map, so the follower's place (80, 0, -50) is not
    // the player's (500, 0, -500).
    player.position = new Vector3(500, 0, -500);
    Seconds(2);
    Assert.Equal(new Vector3(80, 0, -50), xz.transform.position);
  }

  [Fact]
  public void EventForwardersPassOnWhatTheEngineCalls()
  {
    // Each event appends its word in firing order, so the single final assertion checks both which
    // events fired and in what order.
    string log = "";
    CallOneFunctionScript call = Hold<CallOneFunctionScript>("Call", c =>
    {
      // Fires from Start after a 1 s delay, so its word comes last, after the events sent at 0.5
      // s.
      c.callAt = CallOneFunctionScript.CallAt.Start; c.delay = 1; c.callee.AddListener(() => log += "call ");
    });
    ToggledClick click = Hold<ToggledClick>("Click", t =>
    {
      t.toggledClick.AddListener(() => log += "toggled ");
      t.oneClick.AddListener(() => log += "click ");
    });
    UnityEventTriggerUtil trigger = Hold<UnityEventTriggerUtil>("Trigger", t =>
    {
      t.type = UnityEventTriggerUtil.EventType.OnTriggerEnter2D; t.unityEvent.AddListener(() => log += "enter ");
    });
    EventDelegate_OnBecameVisible seen = Hold<EventDelegate_OnBecameVisible>("Seen", e =>
    {
      e.calleeForVisible.AddListener(() => log += "visible ");
      e.calleeForInVisible.AddListener(() => log += "invisible ");
    });
    Hold<ApplicationBackHWButton>("Back", b => b.whenBackKeyFired.AddListener(() => log += "back "));

    Seconds(0.5f);
    // Untoggled, a click fires only oneClick. After SetToggled(true) the same click fires
    // toggledClick and then oneClick, which gives "click toggled click".
    EventSystem.Click(click.gameObject);
    click.SetToggled(true);
    EventSystem.Click(click.gameObject);
    // Adds nothing, since the trigger is set to OnTriggerEnter2D only.
    trigger.SendMessage("OnTriggerExit2D", new Collider2D());
    trigger.SendMessage("OnTriggerEnter2D", new Collider2D());
    seen.SendMessage("OnBecameVisible");
    // A second OnBecameVisible in a row adds nothing: the log shows "visible" once.
    seen.SendMessage("OnBecameVisible");
    seen.SendMessage("OnBecameInvisible");
    Input.PressKey(KeyCode.Escape);
    Seconds(1);
    Assert.Equal("click toggled click enter visible invisible back call ", log);
  }

  [Fact]
  public void BlinkDespawnAndTheSceneHelpersDoWhatTheirNamesSay()
  {
    // Shown for 2 s with a 1 s gap, the renderer is on until 2 s, off from 2 s to 3 s, and on
    // again after that. The checks come at 1.5, 2.5 and 3.5 s.
    Renderer blink = Hold<BlinkScript>("Blink", b => { b.blinkStayInSec = 2; b.blinkGapInsec = 1; }, typeof(SpriteRenderer))
      .GetComponent<Renderer>();
    Transform prefab = EngineLoop.NewPrefab("Effect").transform;
    prefab.gameObject.AddComponent<AutoDespawnInTime>().duration = 1;
    // Spawned through the pool, so when the 1 s runs out the effect is left inactive rather than
    // destroyed.
    Transform effect = PoolBoss.SpawnInPool(prefab, Vector3.zero, Quaternion.identity);
    Hold<DontDestroy>("Keep");
    Hold<SetRendererSortingLayer>("Layer", s => s.sortingLayerName = "UI", typeof(SpriteRenderer));
    new GameObject("Rubbish");
    Hold<DestroyObjectByName>("Destroyer").DestoryObject("Rubbish");

    Seconds(1.5f);
    Assert.False(effect.gameObject.activeSelf);
    Assert.Null(GameObject.Find("Rubbish"));
    Assert.True(blink.enabled);
    Assert.Equal("UI", GameObject.Find("Layer").GetComponent<Renderer>().sortingLayerName);
    Seconds(1);
    Assert.False(blink.enabled);
    Seconds(1);
    Assert.True(blink.enabled);

    // Loading the main scene drops the scene's objects: the DontDestroy holder stays, and the
    // blink object does not.
    Type("ConqGameCore.LoadSavedData 1", "ConqStartUIRoot.ToMain", "frames 2");
    Assert.NotNull(GameObject.Find("Keep"));
    Assert.Null(GameObject.Find("Blink"));
  }

  [Fact]
  public void AnEffectDespawnedEarlyAndSpawnedAgainStaysItsFullTime()
  {
    Transform prefab = EngineLoop.NewPrefab("Spark").transform;
    prefab.gameObject.AddComponent<AutoDespawnInTime>().duration = 2;
    // This spark lasts 2 s. It is despawned by hand at 1 s, and the pool then hands back the same
    // instance.
    Transform spark = PoolBoss.SpawnInPool(prefab, Vector3.zero, Quaternion.identity);
    Seconds(1);
    PoolBoss.Despawn(spark);
    Assert.Same(spark, PoolBoss.SpawnInPool(prefab, Vector3.zero, Quaternion.identity));

    // The first spawn's despawn was cancelled when the pool disabled it: the second lasts its own 2 s.
    Seconds(1.5f);
    // This is 2.5 s after the first spawn, when the old timer would have fired, so the spark still
    // being active shows that timer was dropped.
    Assert.True(spark.gameObject.activeSelf);
    Seconds(1);
    Assert.False(spark.gameObject.activeSelf);
  }

  [Fact]
  public void ACoolDownCoverHiddenMidwayResumesWhereItWas()
  {
    // Two skill covers start together; the second is hidden for a second in the middle, as the skill panel is
    // while the party walks on.
    UnityEngine.UI.Image steady = Hold<CoolTimeWidgetScript>("Steady", c => c.coolDownTime = 10, typeof(UnityEngine.UI.Image))
      .GetComponent<UnityEngine.UI.Image>();
    UnityEngine.UI.Image hidden = Hold<CoolTimeWidgetScript>("Hidden", c => c.coolDownTime = 10, typeof(UnityEngine.UI.Image))
      .GetComponent<UnityEngine.UI.Image>();

    // The hidden cover runs 1 s, stands still for 1 s while hidden, then runs 1 s more: 2 s of
    // running, like the steady cover at steadyAfterTwo.
    Seconds(1);
    hidden.gameObject.SetActive(false);
    Seconds(1);
    float steadyAfterTwo = steady.fillAmount;
    hidden.gameObject.SetActive(true);
    Seconds(1);

    // Hidden, it stood still; shown again, it counts at its own pace: two seconds run, as the other after two.
    Assert.True(steady.fillAmount < steadyAfterTwo);
    // Compared to two decimal places, which allows for frame timing.
    Assert.Equal(steadyAfterTwo, hidden.fillAmount, 2);
  }
}
