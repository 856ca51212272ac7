/*
 * Drives the on-screen behaviour of a combat character by reacting to change and command
 * notifications from its view model (`ConqCharacter`) and turning them into animation, tweens,
 * pooled status markers and NavMesh changes. Each status command (buffs, stun, freeze, poison,
 * burn, ice shield, hypnosis) spawns one marker parented to the character and schedules its own
 * release through a string-named Invoke or a per-second damage coroutine. Damage, healing and
 * knockback update the health bar and floating text and punch or slide the art. Death stops all
 * behaviour, plays a delay sequence (longer and with camera effects for bosses) and returns the
 * object to the pool. OnEnable re-initialises data and starts interval observables that report
 * on-screen and near-screen state to subclasses.
 */
using DarkTonic.CoreGameKit;
using DG.Tweening;
using Invert.StateMachine;
using System;
using System.Collections;
using System.Linq;
using UniRx;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Abstract base for character views; subclasses fill in the `ResetTargetting`, `OnScreen` and
/// `NearScreen` hooks. Awake must run before any handler, because the handlers use the animator,
/// NavMesh components, body parts and HUD references it caches.
/// </summary>
public abstract class ConqCharacterView : ConqCharacterViewViewBase
{
    public Color defaultSpriteColor = Color.white;
    /// <summary>
    /// Tints the body during the def-up buff; `DefUpRelease` blends it back to
    /// `defaultSpriteColor`.
    /// </summary>
    private Color CustomBlue = new Color(0.4f, 0.4f, 1);
    private Color CustomRed = new Color(0.8f, 0.1f, 0.1f);
    /// <summary>
    /// Flash colour for hits: blended in over 0.1 s, then snapped back to `defaultSpriteColor`
    /// after the hit duration.
    /// </summary>
    private Color CustomRedHit = new Color(0.88f, 0.53f, 0.4f);
    /// <summary>
    /// Holds the current damage punch so a new hit can complete it before starting another, keeping
    /// offsets from stacking.
    /// </summary>
    private Tween normalAtkTween;
    protected NavMeshAgent myNavMeshAgent;
    protected NavMeshObstacle myNavMeshObstacle;
    protected Animator animator;
    /// <summary>
    /// Facing scales captured in Awake. Both keep the original scale magnitudes and differ only in
    /// the sign of x, so flipping never changes size.
    /// </summary>
    private Vector3 leftLookAtScaleValue;
    private Vector3 rightLookAtScaleValue;
    protected ConqLevelRootView levelRootView;
    public Transform MySword;
    /// <summary>
    /// The `...Prefab` fields cache the loaded status prefab after first use. The `...Transform`
    /// fields hold the single live pooled instance of each marker.
    /// </summary>
    private Transform healPrefab;
    private Transform stunPrefab;
    private Transform atkUpPrefab;
    private Transform defUpPrefab;
    private Transform atkSpdUpPrefab;
    private Transform frozenPrefab;
    private Transform burnPrefab;
    private Transform iceShieldPrefab;
    private Transform hypnoPrefab;
    private Transform poisonPrefab;
    private Transform stunTransform;
    private Transform frozenTransform;
    private Transform atkUpTransform;
    private Transform atkSpdUpTransform;
    private Transform defUpTransform;
    private Transform burnTransform;
    private Transform iceShieldTransform;
    private Transform hypnoTransform;
    private Transform poisonTransform;
    protected Transform MyArt;
    protected Transform MyBody;
    protected Transform MyHead;
    protected SpriteRenderer[] bodySpriteRenderers;
    protected HealthDisplayScript healthDisplay;
    protected HUDScript hudScript;
    protected float regenRate;
    protected float cameraWidth;
    protected Vector3 myArtInitLocalPosition;
    public UnityEvent whenAfterDie;
    protected ConqCharacterBehavior myConqCharacterBehavior;
    private Camera mainCamera;
    private float mainCameraHeight;
    private bool isHealer;
    private IDisposable disposable1;
    private IDisposable disposable2;
    private IDisposable disposable3;
    /// <summary>
    /// Handles of the running per-second damage loops, kept so a reapplied poison or burn can stop
    /// the old loop rather than run two at once.
    /// </summary>
    private Coroutine posionHitRoutine;
    private Coroutine burnHitRoutine;
    #region Action 데이터 변화 감지
    public override void AddExpExecuted()
    {
        base.AddExpExecuted();
    }

    /// <summary>
    /// Builds a sprite path from the weapon ID split on underscores; for example, a hypothetical ID
    /// "Sword_Iron_01" loads "Image/Weapon/Sword/Iron/Sword_Iron_01". The ID needs at least one
    /// underscore, or indexing `idSplit[1]` throws.
    /// </summary>
    public override void WeaponChanged(ConqWeaponViewModel value)
    {
        base.WeaponChanged(value);
        if (value == null)
            return;

        string[] idSplit = value.ID.Split('_');
        string iconPath = "Image/Weapon/" + idSplit[0] + "/" + idSplit[1] + "/" + value.ID;
        MySword.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(iconPath);
    }

    public override void TakeAtkUpExecuted()
    {
        base.TakeAtkUpExecuted();
        if (ConqCharacter.IsDead)
            return;
        // Loaded once from Resources and reused for every later buff.
        if (atkUpPrefab == null)
        {
            atkUpPrefab = Resources.Load<Transform>("Prefabs/ETC/Status/AtkUp");
        }
        // Despawning the previous marker keeps at most one atk-up icon, so a reapplied buff does
        // not leave an orphan in the pool.
        if (atkUpTransform != null)
            PoolBoss.Despawn(atkUpTransform);
        // Spawned at the health bar's height; x and z are then reset in local space so the icon
        // sits centred over the character whichever way it faces.
        atkUpTransform = PoolBoss.Spawn(atkUpPrefab, new Vector3(healthDisplay.transform.position.x, healthDisplay.transform.position.y, transform.position.z), transform.rotation, transform);
        atkUpTransform.localPosition = new Vector3(0, atkUpTransform.localPosition.y, 0);
        atkUpTransform.localScale = new Vector3(1, 1, 1);

        // Cancel-then-Invoke restarts the timer, so reapplying the buff extends it to a full new
        // duration rather than ending at the old time. The string must match the method name
        // exactly, because Invoke looks it up by name at run time.
        CancelInvoke("AtkUpRelease");
        Invoke("AtkUpRelease", ConqDataDB.Instance.AtkUpTimeDefault);
    }
    /// <summary>
    /// Runs when the buff timer expires: clears the model's attack bonus and removes the icon.
    /// </summary>
    void AtkUpRelease()
    {
        ConqCharacter.BuffAtk = 0;
        PoolBoss.Despawn(atkUpTransform);
    }
    public override void TakeAtkSpeedUpExecuted()
    {
        base.TakeAtkSpeedUpExecuted();
        if (ConqCharacter.IsDead)
            return;
        if (atkSpdUpPrefab == null)
        {
            atkSpdUpPrefab = Resources.Load<Transform>("Prefabs/ETC/Status/AtkSpdUp");
        }
        if (atkSpdUpTransform != null)
            PoolBoss.Despawn(atkSpdUpTransform);
        // Same placement as the atk-up icon: spawned at health-bar height, then centred locally.
        atkSpdUpTransform = PoolBoss.Spawn(atkSpdUpPrefab, new Vector3(healthDisplay.transform.position.x, healthDisplay.transform.position.y, transform.position.z), transform.rotation, transform);
        atkSpdUpTransform.localPosition = new Vector3(0, atkSpdUpTransform.localPosition.y, 0);
        atkSpdUpTransform.localScale = new Vector3(1, 1, 1);

        CancelInvoke("AtkSpeedUpRelease");
        Invoke("AtkSpeedUpRelease", ConqDataDB.Instance.AtkSpeedUpTimeDefault);
    }
    /// <summary>
    /// Runs when the attack-speed timer expires: clears the bonus and removes the icon.
    /// </summary>
    void AtkSpeedUpRelease()
    {
        ConqCharacter.BuffAtkSpeed = 0;
        PoolBoss.Despawn(atkSpdUpTransform);
    }

    public override void TakeDefUpExecuted()
    {
        base.TakeDefUpExecuted();
        if (ConqCharacter.IsDead)
            return;
        if (defUpPrefab == null)
        {
            defUpPrefab = Resources.Load<Transform>("Prefabs/ETC/Status/DefUp");
        }
        if (defUpTransform != null)
            PoolBoss.Despawn(defUpTransform);
        // The shield is placed at local z -1 and scaled to 0.8 × 0.8. The body is also blended to
        // blue over one second for the buff's duration.
        defUpTransform = PoolBoss.Spawn(defUpPrefab, transform.position + new Vector3(0, 0, 0), defUpPrefab.rotation, transform);
        defUpTransform.localPosition = new Vector3(0, 0, -1);
        defUpTransform.localScale = new Vector3(0.8f, 0.8f, 1);
        SetBodyColorForEffect(CustomBlue);

        CancelInvoke("DefUpRelease");
        Invoke("DefUpRelease", ConqDataDB.Instance.DefShieldTimeDefault);
    }
    /// <summary>
    /// Runs when the shield timer expires: clears the defence bonus, removes the marker and blends
    /// the body back to the stored default colour.
    /// </summary>
    void DefUpRelease()
    {
        ConqCharacter.BuffDef = 0;
        PoolBoss.Despawn(defUpTransform);
        SetBodyColorForEffect(defaultSpriteColor);
    }

    public override void TakeHealExecuted()
    {
        base.TakeHealExecuted();
        if (ConqCharacter.IsDead)
            return;
        healthDisplay.UpdateHealthBar(ConqCharacter.HP, ConqCharacter.MaxHP);
        hudScript.ShowText(ConqCharacter.LastHealTaken.ToString(), Color.green);
    }

    /// <summary>
    /// Three paths. A dead character only refreshes the bar and number. A living one first checks
    /// the boss buff and dodge, which return early, and otherwise gets a punch, a hit animation, a
    /// flash and the number. Critical hits show red text at the larger size passed as 2.
    /// </summary>
    public override void TakeDamageExecuted()
    {
        base.TakeDamageExecuted();
        if (ConqCharacter.IsDead)
        {
            healthDisplay.UpdateHealthBar(ConqCharacter.HP, ConqCharacter.MaxHP);
            if (ConqCharacter.GotCritical)
                hudScript.ShowText(ConqCharacter.LastDamageTaken.ToString(), CustomRed, 2f);
            else
                hudScript.ShowText(ConqCharacter.LastDamageTaken.ToString());
        }
        else
        {
            if (ConqCharacter.BuffM) //boss damage buff 일 경우
            {
                healthDisplay.UpdateHealthBar(ConqCharacter.HP, ConqCharacter.MaxHP);
                hudScript.ShowText(ConqCharacter.LastDamageTaken.ToString(), Color.green);
                return;
            }
            // A dodge shows the word only; the health bar is not touched on this path.
            if (ConqCharacter.Dodge)
            {
                hudScript.ShowText("Dodge");
                return;
            }

            float keepKBA = 0;
            // Characters whose ID contains "Tree" skip the positional punch but still get the
            // flash, bar and text.
            if (!ConqCharacter.ID.Contains("Tree"))
            {
                // Snapping back and completing the old tween before punching again means each
                // punch starts from the rest position.
                MyArt.localPosition = myArtInitLocalPosition; //진행중인 Tween 멈추고 원위치
                if (normalAtkTween != null)
                    normalAtkTween.Complete();

                // Clamps the punch to ±10 units: an amount of 15 punches 10, -25 punches -10 and 4
                // punches 4. Poison and burn ticks set the amount to 0, so they cause no visible
                // punch.
                if (Mathf.Abs(ConqCharacter.LastKnockBackAmount) > 10)
                    keepKBA = ConqCharacter.LastKnockBackAmount > 0 ? 10 : -10;
                else
                    keepKBA = ConqCharacter.LastKnockBackAmount;
                normalAtkTween = MyArt.DOPunchPosition(new Vector3(keepKBA, 0, 0), 0.2f, 10, 1).OnComplete(
                    () =>
                    {
                        MyArt.localPosition = myArtInitLocalPosition;
                    }
                );
            }


            // The hit reaction plays only from Walk or Idle, so attacks and skills are not
            // interrupted. Layer 1 is weighted to 0.8 and reset to 0 after 0.5 s.
            var currState = animator.GetCurrentAnimatorStateInfo(0);
            if (currState.IsName("Walk") || animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"))
            {
                animator.SetLayerWeight(1, 0.8f);
                animator.SetTrigger("TakeDamage");
                CancelInvoke("SetLayerDefault");
                Invoke("SetLayerDefault", 0.5f);
            }
            StartCoroutine(SetBodyColorForEffect(CustomRedHit, 0.2f));

            healthDisplay.UpdateHealthBar(ConqCharacter.HP, ConqCharacter.MaxHP);
            if (ConqCharacter.GotCritical)
                hudScript.ShowText(ConqCharacter.LastDamageTaken.ToString(), CustomRed, 2f);
            else
                hudScript.ShowText(ConqCharacter.LastDamageTaken.ToString());
        }
    }
    void SetLayerDefault()
    {
        animator.SetLayerWeight(1, 0);
    }
    /// <summary>
    /// Bosses are immune. Otherwise the character drops its target, its behaviour's coroutines and
    /// invokes are stopped, and the NavMesh agent is swapped for an obstacle so others path around
    /// it. `AwakeFromStun` runs after `RemainStunTime`.
    /// </summary>
    public override void TakeStunExecuted()
    {
        base.TakeStunExecuted();
        if (ConqCharacter.IsDead)
            return;
        if (ConqCharacter.ID.Contains("Boss"))
        {
            hudScript.ShowText("Stun Immune");
            return;
        }
        ConqCharacter.IsStuned = true;
        animator.SetFloat("Speed", 0);
        animator.Play("Idle");

        if (stunPrefab == null)
        {
            stunPrefab = Resources.Load<Transform>("Prefabs/ETC/Status/Stun");
        }
        if (stunTransform != null)
            PoolBoss.Despawn(stunTransform);
        // The star marker is placed one head-sprite height above the head, then centred locally in
        // x and z.
        stunTransform = PoolBoss.Spawn(stunPrefab, new Vector3(MyHead.position.x, MyHead.position.y + MyHead.GetComponent<SpriteRenderer>().bounds.size.y, transform.position.z), transform.rotation, transform);
        stunTransform.localPosition = new Vector3(0, stunTransform.localPosition.y, 0);
        stunTransform.localScale = new Vector3(1, 1, 1);
        ConqCharacter.Victim = null;
        ConqCharacter.AutoTargettingOn = false;
        ConqCharacterBehavior.StopAllCoroutines();
        ConqCharacterBehavior.CancelInvoke();
        animator.SetFloat("Speed", 0);
        animator.Play("Idle", 0);
        if (myNavMeshAgent.enabled)
            myNavMeshAgent.Stop();
        myNavMeshAgent.enabled = false;
        myNavMeshObstacle.enabled = true;
        CancelInvoke("AwakeFromStun");
        Invoke("AwakeFromStun", ConqCharacter.RemainStunTime);
    }
    /// <summary>
    /// Clears the stun state and marker, re-enables auto targeting, and signals victim lost so a
    /// fresh target is picked.
    /// </summary>
    void AwakeFromStun()
    {
        ResetTargetting();
        ConqCharacter.RemainStunTime = 0;
        ConqCharacter.IsStuned = false;
        PoolBoss.Despawn(stunTransform);
        ConqCharacter.AutoTargettingOn = true;
        ExecuteVictimLost();
    }

    /// <summary>
    /// Poison both resets the marker's own timed despawn to the poison duration and restarts the
    /// per-second damage loop. A reapplication therefore starts a fresh full run of ticks instead
    /// of adding a second loop.
    /// </summary>
    public override void TakePosionExecuted()
    {
        base.TakePosionExecuted();
        if (ConqCharacter.IsDead)
            return;
        if (poisonPrefab == null)
        {
            poisonPrefab = Resources.Load<Transform>("Prefabs/ETC/Status/Poisoned");
        }
        if (poisonTransform != null)
            PoolBoss.Despawn(poisonTransform);

        poisonTransform = PoolBoss.Spawn(poisonPrefab, transform.position, transform.rotation, transform);
        poisonTransform.GetComponent<AutoDespawnInTime>().ResetDespawnTime(ConqDataDB.Instance.PosionedTimeDefault);
        if (posionHitRoutine != null)
            StopCoroutine(posionHitRoutine);
        posionHitRoutine = StartCoroutine(PosionHit());
    }
    /// <summary>
    /// Deals `PosionedDmg` once immediately and then once per second, running `PosionedTimeDefault`
    /// ticks in total. Knockback 0 and non-critical make each tick a plain white number with no
    /// punch.
    /// </summary>
    IEnumerator PosionHit()
    {
        for (int i = 0; i < ConqDataDB.Instance.PosionedTimeDefault; i++)
        {
            ConqCharacter.LastKnockBackAmount = 0;
            ConqCharacter.GotCritical = false;
            ExecuteTakeDamage(ConqCharacter.PosionedDmg);
            yield return new WaitForSeconds(1f);
        }
        PoolBoss.Despawn(poisonTransform);
    }

    /// <summary>
    /// Like stun, but it also sets the animator speed to 0, freezing the current pose until
    /// `ReleaseFromFrozen` sets it back to 1. Bosses are immune.
    /// </summary>
    public override void TakeFrozenExecuted()
    {
        base.TakeFrozenExecuted();
        if (ConqCharacter.IsDead)
            return;

        if (ConqCharacter.ID.Contains("Boss"))
        {
            hudScript.ShowText("Frozen Immune");
            return;
        }

        animator.speed = 0;
        ConqCharacter.IsStuned = true;
        if (frozenPrefab == null)
        {
            frozenPrefab = Resources.Load<Transform>("Prefabs/ETC/Status/Frozen");
        }
        if (frozenTransform != null)
            PoolBoss.Despawn(frozenTransform);
        frozenTransform = PoolBoss.Spawn(frozenPrefab, transform.position, frozenPrefab.rotation, transform);
        // Local z -1 puts the ice marker in front of the character's sprites.
        frozenTransform.localPosition = new Vector3(0, 0, -1);
        ConqCharacter.Victim = null;
        ConqCharacter.AutoTargettingOn = false;
        ConqCharacterBehavior.StopAllCoroutines();
        ConqCharacterBehavior.CancelInvoke();
        animator.SetFloat("Speed", 0);
        animator.Play("Idle", 0);
        if (myNavMeshAgent.enabled)
            myNavMeshAgent.Stop();
        myNavMeshAgent.enabled = false;
        myNavMeshObstacle.enabled = true;
        CancelInvoke("ReleaseFromFrozen");
        Invoke("ReleaseFromFrozen", ConqCharacter.RemainFrozenTime);
    }
    /// <summary>
    /// Ends the freeze: removes the ice, resumes the animator, clears the stun flag and triggers
    /// re-targeting.
    /// </summary>
    void ReleaseFromFrozen()
    {
        PoolBoss.Despawn(frozenTransform);
        animator.speed = 1;
        ConqCharacter.IsStuned = false;
        ConqCharacter.AutoTargettingOn = true;
        ExecuteVictimLost();
        ConqCharacter.RemainFrozenTime = 0;
    }

    /// <summary>
    /// Restarts the burn damage loop on reapplication. The flame marker sits at local z +1, behind
    /// the character.
    /// </summary>
    public override void TakeBurnExecuted()
    {
        base.TakeBurnExecuted();
        if (ConqCharacter.IsDead)
            return;
        if (burnPrefab == null)
        {
            burnPrefab = Resources.Load<Transform>("Prefabs/ETC/Status/Burn");
        }
        if (burnTransform != null)
            PoolBoss.Despawn(burnTransform);
        burnTransform = PoolBoss.Spawn(burnPrefab, transform.position, burnPrefab.rotation, transform);
        burnTransform.localPosition = new Vector3(0, 0, 1);
        if (burnHitRoutine != null)
            StopCoroutine(burnHitRoutine);
        burnHitRoutine = StartCoroutine(BurnHit());
    }
    /// <summary>
    /// Deals `BurnDmg` immediately and then once per second for `BurnTimeDefault` ticks, with no
    /// knockback and no critical.
    /// </summary>
    IEnumerator BurnHit()
    {
        for (int i = 0; i < ConqDataDB.Instance.BurnTimeDefault; i++)
        {
            ConqCharacter.LastKnockBackAmount = 0;
            ConqCharacter.GotCritical = false;
            ExecuteTakeDamage(ConqCharacter.BurnDmg);
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Reuses the DefUp status prefab as the ice shield marker. After `IceShieldTimeDefault`
    /// seconds it is removed and the ice defence bonus is cleared.
    /// </summary>
    public override void TakeIceShieldExecuted()
    {
        base.TakeIceShieldExecuted();
        if (ConqCharacter.IsDead)
            return;
        if (iceShieldPrefab == null)
        {
            iceShieldPrefab = Resources.Load<Transform>("Prefabs/ETC/Status/DefUp");
        }
        if (iceShieldTransform != null)
            PoolBoss.Despawn(iceShieldTransform);
        iceShieldTransform = PoolBoss.Spawn(iceShieldPrefab, ConqCharacter.AvatarPosition, iceShieldPrefab.rotation, transform);
        iceShieldTransform.localPosition = new Vector3(0, 0, -1);

        CancelInvoke("UnCoverIceShield");
        Invoke("UnCoverIceShield", ConqDataDB.Instance.IceShieldTimeDefault);

    }
    void UnCoverIceShield()
    {
        PoolBoss.Despawn(iceShieldTransform);
        ConqCharacter.BuffIceDef = 0;
    }

    /// <summary>
    /// For 5 seconds the character is retagged "Player" and added to the game core's player list,
    /// so targeting treats it as an ally. Bosses are immune.
    /// </summary>
    public override void TakeHypnotizeExecuted()
    {
        base.TakeHypnotizeExecuted();
        if (ConqCharacter.IsDead)
            return;
        if (ConqCharacter.ID.Contains("Boss"))
        {
            hudScript.ShowText("Hypno Immune");
            return;
        }
        ConqCharacter.IsHynotized = true;
        ConqCharacter.Tag = "Player";
        levelRootView.ConqGameCore.Players.Add(ConqCharacter);


        if (hypnoPrefab == null)
        {
            hypnoPrefab = Resources.Load<Transform>("Prefabs/ETC/Status/Hypnotized");
        }
        if (hypnoTransform != null)
            PoolBoss.Despawn(hypnoTransform);
        hypnoTransform = PoolBoss.Spawn(hypnoPrefab, new Vector3(MyHead.position.x, MyHead.position.y + MyHead.GetComponent<SpriteRenderer>().bounds.size.y, transform.position.z), transform.rotation, transform);
        hypnoTransform.localPosition = new Vector3(0, hypnoTransform.localPosition.y, 0);
        hypnoTransform.localScale = new Vector3(1, 1, 1);


        CancelInvoke("UnHyponotized");
        Invoke("UnHyponotized", 5f);
    }
    /// <summary>
    /// Sets the tag back to "Enemy", leaves the player list, and immediately picks the nearest
    /// target from its current position.
    /// </summary>
    void UnHyponotized()
    {
        ConqCharacter.IsHynotized = false;
        ConqCharacter.Tag = "Enemy";
        levelRootView.ConqGameCore.Players.Remove(ConqCharacter);

        PoolBoss.Despawn(hypnoTransform);
        ExecuteSetVictim(ConqTargetting.FindTarget(ConqCharacter.AvatarPosition));
    }

    /// <summary>
    /// Bosses are not moved. Others slide along x for 0.1 s, clamped to 45% of the camera width
    /// either side of the camera centre. For example, with width 32 and the camera at x=100 the
    /// bounds are 85.6 to 114.4, so a character at 110 knocked back by 8 stops at 114.4.
    /// </summary>
    public override void TakeKnockBackExecuted()
    {
        base.TakeKnockBackExecuted();
        if (ConqCharacter.ID.Contains("Boss"))
            return;
        float targetX, rightBound, leftBound;
        targetX = transform.position.x + ConqCharacter.LastKnockBackAmount;
        rightBound = Camera.main.transform.position.x + cameraWidth * 0.45f;
        leftBound = Camera.main.transform.position.x - cameraWidth * 0.45f;

        if (targetX > rightBound)
            targetX = rightBound;
        if (targetX < leftBound)
            targetX = leftBound;

        transform.DOMoveX(targetX, 0.1f);
    }

    /// <summary>
    /// Blends every body sprite toward the colour over one second without reverting; callers
    /// restore the colour themselves.
    /// </summary>
    void SetBodyColorForEffect(Color color) //Main Character의 파츠들을 모두 초기화
    {
        foreach (var spriteR in bodySpriteRenderers)
        {
            spriteR.DOBlendableColor(color, 1);
        }
    }
    /// <summary>
    /// Coroutine overload used for hit flashes: blends in over 0.1 s, waits `duration`, then sets
    /// each sprite straight to `defaultSpriteColor`.
    /// </summary>
    IEnumerator SetBodyColorForEffect(Color color, float duration) //Main Character의 파츠들을 모두 초기화
    {
        foreach (var boydPart in bodySpriteRenderers)
        {
            boydPart.DOBlendableColor(color, 0.1f); //1이면 바둑이피부가됨
        }

        yield return new WaitForSeconds(duration);

        foreach (var boydPart in bodySpriteRenderers)
        {
            boydPart.color = defaultSpriteColor;
        }
    }

    /// <summary>
    /// Applies the colour immediately and stores it, so later flashes and releases return to this
    /// colour.
    /// </summary>
    public void SetDefaultSpriteColor(Color color)
    {
        foreach (var boydPart in bodySpriteRenderers)
        {
            boydPart.color = color;
        }
        defaultSpriteColor = color;
    }

    #endregion

    #region Action 상태 혹은 행동

    /// <summary>
    /// On death: stop targeting and behaviour, restore the normal time scale if a skill had changed
    /// it, and turn the agent into an obstacle. The stun, burn, def-up, frozen, hypno, ice-shield
    /// and poison markers are despawned before the death sequence starts.
    /// </summary>
    public override void IsDeadChanged(bool value)
    {
        base.IsDeadChanged(value);
        if (value)
        {
            ConqCharacter.AutoTargettingOn = false;
            ExecuteSetVictim(null);
            ConqCharacterBehavior.CancelInvoke();
            ConqCharacterBehavior.StopAllCoroutines();
            if (GetComponent<ConqSkillActionStrategy>() != null)
                GetComponent<ConqSkillActionStrategy>().StopAllCoroutines();
            if (ConqCharacterBehavior != null)
            {
                if (ConqCharacter.IsSkillOn && Time.timeScale != ConqDataDB.Instance.DefaultPlaySpeed)
                    Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed;
            }
            if (myNavMeshAgent.enabled)
                myNavMeshAgent.Stop();
            myNavMeshAgent.enabled = false;
            myNavMeshObstacle.enabled = true;

            if (stunTransform != null)
                PoolBoss.Despawn(stunTransform);
            if (burnTransform != null)
                PoolBoss.Despawn(burnTransform);
            if (defUpTransform != null)
                PoolBoss.Despawn(defUpTransform);
            if (frozenTransform != null)
                PoolBoss.Despawn(frozenTransform);
            if (hypnoTransform != null)
                PoolBoss.Despawn(hypnoTransform);
            if (iceShieldTransform != null)
                PoolBoss.Despawn(iceShieldTransform);
            if (poisonTransform != null)
                PoolBoss.Despawn(poisonTransform);

            StartCoroutine(BeingDead());
        }
    }

    /// <summary>
    /// Bosses zoom in by 10 orthographic units, slow time toward 0.3 and then restore it, shake the
    /// camera and zoom back, for a longer wait. Other characters wait 1 s. Because WaitForSeconds
    /// uses scaled time, the slow-down stretches the boss delay. After `whenAfterDie`, the
    /// character is moved far off-screen, its HUD texts are returned to the pool and then it is.
    /// </summary>
    IEnumerator BeingDead()
    {
        //Play die animation
        animator.Play("Die", 0);

        if (ConqCharacter.ID.Contains("Boss"))
        {
            var keepCameraOrthSize = Camera.main.orthographicSize;

            Camera.main.DOOrthoSize(keepCameraOrthSize - 10, 0.2f);
            DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.3f, 0.3f).OnComplete(
                        () => Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed);

            yield return new WaitForSeconds(0.5f);
            yield return new WaitForSeconds(0.2f);
            Camera.main.DOShakePosition(0.5f, 10, 10, 90);
            // The size is set to the zoomed value again before the yoyo, so 5 loops of 0.1 seconds
            // start from the zoomed-in size and end at the original.
            Camera.main.orthographicSize = keepCameraOrthSize - 10;
            Camera.main.DOOrthoSize(keepCameraOrthSize, 0.1f).SetLoops(5, LoopType.Yoyo);
            yield return new WaitForSeconds(2f);
        }
        else
        {
            yield return new WaitForSeconds(1f);
        }
        // Listeners run before the character is moved and pooled, so they can still read its
        // position.
        whenAfterDie.Invoke();
        yield return new WaitForSeconds(0.1f);
        this.transform.position = new Vector3(-2000, 2000, 2000);
        ConqCharacter.IsOnScreen = false;
        ConqCharacter.IsNearScreen = false;

        // Floating damage texts are pooled children of the HUD canvas; returning them here keeps
        // them from travelling back into the pool with this object.
        foreach (Transform hudText in hudScript.transform.FindChild("Canvas"))
        {
            PoolBoss.Despawn(hudText);
        }
        PoolBoss.Despawn(this.gameObject.transform);
    }

    public override void StateChanged(State value)
    {
        base.StateChanged(value);
        switch (value.Name)
        {
            default:
                break;
        }
    }

    /// <summary>
    /// Ignored during a forced move. Otherwise the character halts, and auto targeting is turned
    /// back on only while it is on screen.
    /// </summary>
    public override void OnAlarmed()
    {
        base.OnAlarmed();
        if (myConqCharacterBehavior.isForceMoveOn)
            return;
        if (myNavMeshAgent.enabled)
            myNavMeshAgent.Stop();
        animator.SetFloat("Speed", 0);
        if (ConqCharacter.IsOnScreen)
            ConqCharacter.AutoTargettingOn = true;
    }
    /// <summary>
    /// Hands the victim to the behaviour to fight, then flips to face it when one is set.
    /// </summary>
    public override void OnAttackVictim()
    {
        base.OnAttackVictim();
        if (myConqCharacterBehavior.isForceMoveOn)
            return;

        ConqCharacterBehavior.EngageTo(ConqCharacter.Victim);
        if (ConqCharacter.Victim != null)
            LookAt(ConqCharacter.Victim.AvatarPosition);

    }
    /// <summary>
    /// Healers, forced moves and forced attacks never start a chase from this notification.
    /// </summary>
    public override void OnChaseVictim()
    {
        base.OnChaseVictim();

        if (ConqCharacter.Victim == null)
            return;

        if (isHealer)
            return;

        if (myConqCharacterBehavior.isForceMoveOn)
            return;
        if (myConqCharacterBehavior.isForceAttackOn)
            return;

        ConqCharacterBehavior.ChaseVictim(ConqCharacter.Victim);
    }
    public override void OnRelaxed()
    {
        base.OnRelaxed();
        if (myConqCharacterBehavior.isForceMoveOn)
            return;
        if (myNavMeshAgent.enabled)
            myNavMeshAgent.Stop();
        animator.SetFloat("Speed", 0);
        if (ConqCharacter.IsOnScreen)
            ConqCharacter.AutoTargettingOn = true;
    }

    /// <summary>
    /// A missing or dead victim, or a stunned or dead self, immediately reports the victim as lost
    /// so the state machine drops it.
    /// </summary>
    public override void VictimChanged(ConqCharacterViewModel value)
    {
        base.VictimChanged(value);

        if (value == null || value.IsDead || ConqCharacter.IsStuned || ConqCharacter.IsDead)
        {
            ExecuteVictimLost();
            return;
        }
    }

    #endregion

    #region Action 로직 처리, method와 view바인딩, 트리거 처리
    public override void TargetPositionChanged(Vector3 value)
    {
        base.TargetPositionChanged(value);
    }
    public override void TriggerAnimationExecuted()
    {
        base.TriggerAnimationExecuted();

        // An empty trigger name is skipped so no blank trigger reaches the animator.
        if (ConqCharacter.TriggerName.Length < 1)
            return;
        animator.SetTrigger(ConqCharacter.TriggerName);
    }

    //생명주기, 초기화

    Transform thisTransform;
    /// <summary>
    /// Hides Component.transform with a lazily cached reference, so the many per-frame uses in this
    /// class skip the engine property lookup.
    /// </summary>
    public new Transform transform
    {
        get
        {
            if (thisTransform == null)
            {
                thisTransform = base.transform;
            }
            return thisTransform;
        }
    }
    /// <summary>
    /// Falls back to the GameObject name when the model has no ID. The ID is later searched for
    /// "Boss" and "Tree".
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        if (ConqCharacter.ID.Length < 1)
            ConqCharacter.ID = name;
        myNavMeshAgent = GetComponent<NavMeshAgent>();
        myNavMeshObstacle = GetComponent<NavMeshObstacle>();
        animator = GetComponentInChildren<Animator>();
        myConqCharacterBehavior = GetComponent<ConqCharacterBehavior>();
        rightLookAtScaleValue = new Vector3(Math.Abs(transform.localScale.x), transform.localScale.y, transform.localScale.z);
        leftLookAtScaleValue = new Vector3(-Math.Abs(transform.localScale.x), transform.localScale.y, transform.localScale.z);
        // Requires an object named "LevelRoot" with a `ConqLevelRootView` in the scene; hypnosis
        // uses its game core.
        levelRootView = GameObject.Find("LevelRoot").GetComponent<ConqLevelRootView>();

        // Gives the behaviour this view's facing method so it can turn the character while it
        // acts.
        ConqCharacterBehavior.LookAt = LookAt;

        MyArt = transform.FindChild("Art");
        // The body and head bone names differ by character type, chosen from the GameObject name.
        // The head is used to place stun and hypno markers above it.
        if (name.Contains("Enemy_Bat") || name.Contains("Enemy_EyeBall"))
        {
            MyBody = MyArt.FindChild("Bat_Head");
            MyHead = MyBody;
        }
        else if (name.Contains("Enemy_Scarescrow") || name.Contains("Enemy_Pumpkin"))
        {
            MyBody = MyArt.FindChild("Body");
            MyHead = MyBody.FindChild("Head");
        }

        else
        {
            MyBody = MyArt.FindChild("Body");
            MyHead = MyBody.FindChild("Helm");
        }
        ExecuteSetBodyCenterLocalPos(MyBody.localPosition);

        bodySpriteRenderers = MyArt.GetComponentsInChildren<SpriteRenderer>();

        healthDisplay = transform.FindChild("HealthDisplay").GetComponent<HealthDisplayScript>();
        hudScript = transform.FindChild("HUD").GetComponent<HUDScript>();

        mainCamera = Camera.main;
        // Orthographic height is twice the size, and width is height times aspect. For example,
        // size 10 at aspect 1.6 gives 20 × 32. The OnEnable ticks refresh these values.
        mainCameraHeight = 2f * mainCamera.orthographicSize;
        cameraWidth = mainCameraHeight * mainCamera.aspect;
        myArtInitLocalPosition = MyArt.localPosition;
        if (name.Contains("Healer") || name.Contains("Cleric") || name.Contains("Priestess"))
            isHealer = true;
    }

    /// <summary>
    /// Hook for subclasses, called on enable and when a stun ends.
    /// </summary>
    public virtual void ResetTargetting()
    {

    }

    public override void Bind()
    {
        base.Bind();

        if (Application.loadedLevelName.Equals("TestScene"))
            return;
    }

    public virtual void OnScreen(bool isOnScreen)
    {
    }

    public virtual void NearScreen(bool isNearScreen)
    {
    }

    public override void AfterBind()
    {
        base.AfterBind();
    }

    /// <summary>
    /// Fixes the stored alpha at once but applies it to the sprites 0.1 s later through
    /// `SetDefaultColorAlphaOneSub`.
    /// </summary>
    public void SetDefaultColorAlphaOne()
    {
        defaultSpriteColor.a = 1;
        Invoke("SetDefaultColorAlphaOneSub", 0.1f);
    }
    void SetDefaultColorAlphaOneSub()
    {
        SetDefaultSpriteColor(defaultSpriteColor);
    }
    /// <summary>
    /// Called every 2 s by InvokeRepeating when the model's regen is positive.
    /// </summary>
    void RegenHP()
    {
        ExecuteTakeHeal(ConqCharacter.RegenHP);
    }

    /// <summary>
    /// Pooled objects are re-initialised on each enable: model data, a cleared target, a full
    /// health bar, the default colour and speed. The interval streams are disposed with the
    /// GameObject and also end at the first tick after it is disabled.
    /// </summary>
    public override void OnEnable()
    {
        base.OnEnable();
        ExecuteInitData();//Model 바인딩에 의해서 키값이 들어가고 기타 초기화들
        ExecuteVictimLost();
        ResetTargetting();
        healthDisplay.UpdateHealthBar(ConqCharacter.MaxHP, ConqCharacter.MaxHP);
        SetBodyColorForEffect(defaultSpriteColor);
        // Final speed is the shared base times the character's multiplier; for example, 3.5 × 1.2
        // = 4.2.
        myNavMeshAgent.speed = ConqDataDB.Instance.DefaultSpeed * ConqCharacter.MoveSpeed;
        if (ConqCharacter.RegenHP > 0)
            InvokeRepeating("RegenHP", 2f, 2f);


        ViewBindings.DisposeWith(Observable.Interval(TimeSpan.FromMilliseconds(1000)).TakeWhile(_ => isActiveAndEnabled).Subscribe(_ =>
        {

            mainCameraHeight = 2f * mainCamera.orthographicSize;
            cameraWidth = mainCameraHeight * mainCamera.aspect;
            // On-screen uses 48.5% of the width either side of the camera centre, a little wider
            // than the 45% knockback clamp; the camera size is re-read each tick so zoom changes
            // are picked up.
            OnScreen(mainCamera.transform.position.x + cameraWidth * 0.485f > ConqCharacter.AvatarBodyPosition.x && mainCamera.transform.position.x - cameraWidth * 0.485f < ConqCharacter.AvatarBodyPosition.x);

        }), gameObject);

        // Only enemies get the near-screen check, every 700 ms, using 61% of the width either
        // side. With width 32, that is ±19.52 units from the camera centre.
        if (ConqCharacter.Tag.Equals("Enemy"))
        {
            ViewBindings.DisposeWith(Observable.Interval(TimeSpan.FromMilliseconds(700)).TakeWhile(_ => isActiveAndEnabled).Subscribe(_ =>
            {
                NearScreen(mainCamera.transform.position.x + cameraWidth * 0.61 > ConqCharacter.AvatarBodyPosition.x && mainCamera.transform.position.x - cameraWidth * 0.61 < ConqCharacter.AvatarBodyPosition.x);

            }), gameObject);
        }
    }
    /// <summary>
    /// Parks the disabled object far away and also moves the model's avatar position there, so
    /// distance checks from others do not see it at its old spot.
    /// </summary>
    public override void OnDisable()
    {
        base.OnDisable();
        transform.position = new Vector3(-2000, -2000, -2000);
        myNavMeshAgent.enabled = false;
        ConqCharacter.AvatarPosition = new Vector3(-2000, -2000, -2000);
    }

    //Action

    public void SetSpeedToFormationMove()
    {
        if (ConqCharacter.IsDead)
            return;
        // Formation movement uses a fixed shared speed and a walking animation speed of 3,
        // ignoring the character's own multiplier.
        myNavMeshAgent.speed = ConqDataDB.Instance.FormationMoveSpeed;
        animator.SetFloat("Speed", 3);
    }
    /// <summary>
    /// Uses the base speed without the multiplier for `duration` seconds; `SetSpeedToInitSpeed`
    /// then restores base × multiplier.
    /// </summary>
    public void SetSpeedToDafault(float duration)
    {
        if (ConqCharacter.IsDead)
            return;
        myNavMeshAgent.speed = ConqDataDB.Instance.DefaultSpeed;
        Invoke("SetSpeedToInitSpeed", duration);

    }
    public void SetSpeedToInitSpeed()
    {
        myNavMeshAgent.speed = ConqDataDB.Instance.DefaultSpeed * ConqCharacter.MoveSpeed;
    }

    /// <summary>
    /// True when this character is left of `pos`, meaning the point lies to its right.
    /// </summary>
    protected bool IsLeftBy(Vector3 pos)
    {
        return transform.position.x < pos.x ? true : false;
    }

    /// <summary>
    /// Faces by the sign of the x scale: positive when the point is to the right, negative
    /// otherwise, including when the x values are equal.
    /// </summary>
    protected void LookAt(Vector3 pos)
    {
        if (IsLeftBy(pos))
        {
            transform.localScale = rightLookAtScaleValue;

        }
        else
        {
            transform.localScale = leftLookAtScaleValue;
        }
    }

    protected override IObservable<Vector3> GetAvatarPositionObservable()
    {
        return PositionAsObservable;
    }

    /// <summary>
    /// With no victim it returns positive infinity, which is greater than any finite range.
    /// </summary>
    protected override float CalculateDistanceToVictim()
    {
        if (ConqCharacter.Victim == null)
            return float.PositiveInfinity;
        return Vector3.Distance(ConqCharacter.AvatarPosition, ConqCharacter.Victim.AvatarPosition);
    }
    #endregion
}
