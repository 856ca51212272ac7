/*
 * Drives a game character's movement, chasing, attacking and skill firing on top of a
 * NavMeshAgent, an Animator and a bound view model. Movement commands switch the agent on and the
 * obstacle off, then set up a UniRx subscription on the view model's position streams that stops
 * the character and re-enables auto targeting when it arrives or gives up. The chase path can end
 * in EngageTo, which starts the subclass's NormalAttack coroutine, or it can retry itself through
 * delayed Invoke calls that read the shared curChaseVictim field. Skills are dispatched by name
 * through Invoke, and AfterSkillAction restores targeting when a skill ends. The Execute methods
 * forward commands to the view model through the view.
 */
using System;
using System.Collections;
using DG.Tweening;
using UniRx;
using UnityEngine;

public abstract class ConqCharacterBehavior : ViewComponent {
    protected Animator animator;
    protected NavMeshAgent navMeshAgent;
    protected NavMeshObstacle navMeshObstacle;
    protected ConqLevelRootView levelRootView;
    
    /// <summary>
    /// Called as a delegate; callers must assign it before MoveTo, ForceMoveTo, ChaseVictim or
    /// EngageTo run, or invoking it throws a NullReferenceException.
    /// </summary>
    protected Action RetargettingAction;
    public Action<Vector3> LookAt;

    /// <summary>
    /// While true, MoveTo and the chase subscription stand down, and ChaseVictim returns unless
    /// isForceAttackOn is also set. ForceMoveTo sets it, and its completion handler clears it.
    /// </summary>
    public bool isForceMoveOn = false;
    public bool isForceAttackOn = false;
    
    protected GameObject FadeSkill;
    protected Transform skillPrefab;
    
    public AudioClip skillStartSound;
    protected AudioSource audioSource;
    Transform thisTransform;
    Vector3 initLocalScale;
    /// <summary>
    /// Set in Awake when a ShotScript exists among the children; ranged characters skip the
    /// lane-aligning approach in ChaseVictim.
    /// </summary>
    bool isRanger = false;

    /// <summary>
    /// One handle per kind of movement subscription. Each is disposed before it is replaced, so a
    /// new order cancels the previous one of the same kind.
    /// </summary>
    System.IDisposable moveToDisposable, forceMoveDisposable, chaseDisposable;
    /// <summary>
    /// Holds the chase target for the argument-less Invoke callbacks VictimLost and
    /// ChaseVictimAgain.
    /// </summary>
    ConqCharacterViewModel curChaseVictim;
    Coroutine normalAttackCoroutine;
    /// <summary>
    /// Clamped in Awake to at most AttackRange minus 10; for example, with AttackRange 40 a value
    /// of 50 becomes 30.
    /// </summary>
    public float attackingGapDistance = 50f;

    protected abstract IEnumerator NormalAttack(ConqCharacterViewModel victim);
    
    /// <summary>
    /// Caches base.transform on first access so later reads reuse the stored reference.
    /// </summary>
    public new Transform transform {
        get {
            if(thisTransform == null) {
                thisTransform = base.transform;
            }
            return thisTransform;
        }
    }

    public override void Awake() {
        base.Awake();
        animator = GetComponentInChildren<Animator>();
        navMeshAgent = GetComponent<NavMeshAgent>();
        navMeshObstacle = GetComponent<NavMeshObstacle>();
        audioSource = GetComponent<AudioSource>();
        levelRootView = GameObject.Find("LevelRoot").GetComponent<ConqLevelRootView>();
        FadeSkill = GameObject.Find("Fade_Skill");
        if(attackingGapDistance > ConqCharacter.AttackRange - 10f) {
            attackingGapDistance = ConqCharacter.AttackRange - 10f;
        }
        // Stores a positive x scale so a sideways flip can be undone later; a scale of (-1, 1, 1)
        // is stored as (1, 1, 1). MoveTo, EngageTo and AfterSkillAction restore it.
        initLocalScale = new Vector3(Mathf.Abs(transform.localScale.x), transform.localScale.y, transform.localScale.z);
        if(GetComponentInChildren<ShotScript>() != null) {
            isRanger = true;
        }
    }

    /// <summary>
    /// Ties the FireSkillIndex subscription to this game object, so each change of that property
    /// calls FireSkill.
    /// </summary>
    public override void Bind(ViewBase view) {
        base.Bind(view);

        ViewBindings.DisposeWith(
            ConqCharacter.FireSkillIndexProperty.Subscribe(FireSkill),
            this.gameObject
        );

    }

    public void FireSkill(int index) {
        // Index 0 and negative indexes do nothing, so resetting FireSkillIndex to 0 fires no
        // skill.
        if(index < 1) return;
        if(ConqCharacter.IsDead || ConqCharacter.HP <= 0) return;
        // Auto targeting is paused and the current victim is saved so that AfterSkillAction can
        // return to it when the skill ends.
        ConqCharacter.AutoTargettingOn = false;
        ConqCharacter.PrevVictim = ConqCharacter.Victim;
        ConqCharacter.IsSkillOn = true;
        // The character becomes a static obstacle while casting, so other agents path around it.
        navMeshAgent.enabled = false;
        navMeshObstacle.enabled = true;

        // The extra effects are used only for the player's currently selected skill. The test
        // reads the FireSkillIndex property, not the index argument.
        if(ConqCharacter.Tag == "Player" && ConqCharacter.FireSkillIndex == ConqCharacter.SelectedSkill + 1) {
                levelRootView.SetActiveFadeHalf(true);
                audioSource.PlayOneShot(skillStartSound);
                transform.FindChild("Art").localScale = new Vector3(1.2f, 1.2f, 1.2f);
                transform.FindChild("Art").DOScale(1f, 0.2f).SetDelay(1f);
                Camera.main.DOShakePosition(0.2f, 12f, 25, 90f);
                Camera.main.orthographicSize =  levelRootView.orignalOrthSize*0.9f;
                Camera.main.DOOrthoSize(levelRootView.orignalOrthSize, 0.1f).SetDelay(0.3f)
                    .OnComplete(()=>{
                    Camera.main.orthographicSize = levelRootView.orignalOrthSize;
                    })
                    .OnComplete(()=>{
                        levelRootView.SetActiveFadeHalf(false);
                    });
                // Slows the game to 20% speed, then tweens Time.timeScale back to the configured
                // DefaultPlaySpeed over half a second.
                Time.timeScale = 0.2f;
                DOTween.To(() => Time.timeScale, (x) => Time.timeScale = x, 
                    ConqDataDB.Instance.DefaultPlaySpeed, .5f);

                // Calls a method named by the index, for example Skill2 for index 2, so the
                // concrete subclass must define a method with that name. Both branches end in this
                // same call.
                Invoke("Skill" + index, 0f);
        }
        else Invoke("Skill" + index, 0f);
    }

    /// <summary>
    /// True when the given position lies to the right of this character on the x axis.
    /// </summary>
    protected bool IsLeftBy(Vector3 pos) {
        return transform.position.x < pos.x;
    }

    /// <summary>
    /// Returns the bonus from skill levels above 1; for example, level 3 with _levelupadv 0.1 gives
    /// (3 - 1) * 0.1 = 0.2, and level 1 gives 0. skillIndex indexes ActiveSkills.
    /// </summary>
    protected float GetLvAdv(int skillIndex) {
        GoogleFu.ActiveSkillSheetRow data = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[skillIndex].ID);
        int level = ConqCharacter.ActiveSkills[skillIndex].Level;
        return (level - 1) * data._levelupadv;
    }

    protected float GetSkillEffectX() {
        return ConqCharacter.SkillEffectX;
    }

    protected bool RollSkillCrit() {
        // The integer overload of Range returns 0 to 99, so a chance of 0.25 succeeds on 0 to 24,
        // which is 25 of 100. A chance of 0 never succeeds and a chance of 1 or more always does.
        return UnityEngine.Random.Range(0, 100) < ConqCharacter.SkillCritChance * 100f;
    }

    protected bool RollAttackCrit() {
        return UnityEngine.Random.Range(0, 100) < ConqCharacter.AttackCritChance * 100f;
    }

    /// <summary>
    /// The damage command is issued before the heal because the heal is computed from the victim's
    /// LastDamageTaken.
    /// </summary>
    protected void GiveDamageTo(ConqCharacterViewModel victim, int dmg) {
        victim.Controller.ExecuteCommand(victim.TakeDamage, dmg);

        // Life drain applies only to normal attacks, but BuffS grants healing even during a skill
        // and adds 0.2 to the rate.
        if(ConqCharacter.BuffS || (ConqCharacter.LifeDrainRate > 0f && !ConqCharacter.IsSkillOn)) {
            // Damage below 20 heals as if it were 20. With LifeDrainRate 0.1, a hit of 10 heals
            // floor(20 * 0.1) = 2, and a hit of 50 heals 5; with BuffS on, the 50-point hit heals
            // floor(50 * 0.3) = 15.
            if(victim.LastDamageTaken < 20) {
                ExecuteTakeHeal(Mathf.FloorToInt(20f * (!ConqCharacter.BuffS ? ConqCharacter.LifeDrainRate : 0.2f + ConqCharacter.LifeDrainRate)));
            }
            else
                ExecuteTakeHeal(Mathf.FloorToInt(victim.LastDamageTaken * (!ConqCharacter.BuffS ? ConqCharacter.LifeDrainRate : 0.2f + ConqCharacter.LifeDrainRate)));
        }
    }

    /// <summary>
    /// The sign pushes the enemy away from this character. With KnockBackDistance 3, this character
    /// at x 0 and the enemy at x 5, the result is +3.
    /// </summary>
    protected float GetKnockBackAmount(float enemyPosX) {
        return ConqCharacter.AvatarPosition.x < enemyPosX ? ConqDataDB.Instance.KnockBackDistance : -ConqDataDB.Instance.KnockBackDistance;
    }
    /// <summary>
    /// Same rule as the overload above, but measured from a given source x, such as a projectile,
    /// instead of this character.
    /// </summary>
    protected float GetKnockBackAmount(float sourcePosX, float enemyPosX) {
        return sourcePosX < enemyPosX ? ConqDataDB.Instance.KnockBackDistance : -ConqDataDB.Instance.KnockBackDistance;
    }

    /// <summary>
    /// Ends a skill: restores the scale, stops the walk blend and clears IsSkillOn, so movement and
    /// chase orders are accepted again.
    /// </summary>
    protected void AfterSkillAction() {
        transform.localScale = initLocalScale;
        if(animator != null) {
            animator.SetFloat("Speed", 0f);
        }
        ConqCharacter.IsSkillOn = false;
        if(ConqCharacter.Tag == "Player") {
            // A player whose current victim is still alive goes back to the victim saved in
            // FireSkill, with auto targeting kept off. In every other case auto targeting is
            // turned back on.
            if(ConqCharacter.PrevVictim != null && 
                ConqCharacter.Victim != null && !ConqCharacter.Victim.IsDead) {
                ExecuteVictimLost();
                ConqCharacter.AutoTargettingOn = false;
                ExecuteSetVictim(ConqCharacter.PrevVictim);
            }
            else {
                ExecuteVictimLost();
                ConqCharacter.AutoTargettingOn = true;
            }
        } else {
            ExecuteVictimLost();
            ConqCharacter.AutoTargettingOn = true;
        }
    }

    public void MoveTo(Vector3 destPosition) {
        if(!gameObject.activeSelf)
            return;

        // Ordinary move orders are ignored while casting, during a forced move, while stunned, or
        // when dead.
        if(ConqCharacter.IsSkillOn || isForceMoveOn || ConqCharacter.IsStuned || ConqCharacter.IsDead) {
            return;
        }
        if(chaseDisposable != null) chaseDisposable.Dispose();
        if(moveToDisposable != null) moveToDisposable.Dispose();
        // Also stops any running NormalAttack coroutine, so walking away cancels the attack.
        StopAllCoroutines();
        transform.localScale = initLocalScale;
        LookAt(destPosition);


        // The obstacle is turned off before the agent is turned on, so only one of the two NavMesh
        // components is enabled at a time.
        navMeshObstacle.enabled = false;
        navMeshAgent.enabled = true;
        // Raises the walk blend to at least 2 and never lowers a higher value that is already set.
        if(animator.GetFloat("Speed") < 2f) {
            animator.SetFloat("Speed", 2f);
        }
        animator.Play("Walk");
        navMeshAgent.Stop();
        navMeshAgent.SetDestination(destPosition);

        navMeshAgent.Resume();

        // Waits for the first position update inside the stopping distance, then stands still and
        // lets auto targeting choose a target. Its lifetime is bound to changes of TargetPosition
        // and Victim and to this game object.
        moveToDisposable = ViewBindings.DisposeWith(

            ViewBindings.DisposeWhenChanged(
                ViewBindings.DisposeWhenChanged(
                    ConqCharacter.AvatarPositionProperty
                        .Where(_ => navMeshAgent.isActiveAndEnabled && navMeshAgent.remainingDistance < navMeshAgent.stoppingDistance)
                        .Take(1)
                        .Subscribe(_ => {
                            // Skips the arrival handling if the character died or another order
                            // already switched the agent off.
                            if(ConqCharacter.IsDead || !navMeshAgent.enabled) return;
                            animator.SetFloat("Speed", 0f);
                            ConqCharacter.AutoTargettingOn = true;
                            if(navMeshAgent.enabled)
                                navMeshAgent.Stop();
                            navMeshAgent.enabled = false;
                            navMeshObstacle.enabled = true;
                            ExecuteVictimLost();
                        })
                    , ConqCharacter.TargetPositionProperty),
                ConqCharacter.VictimProperty
                ),
            gameObject
            );
    }

    /// <summary>
    /// Unlike MoveTo, this runs even during a skill or stun: it cancels the skill flag and the
    /// force-attack flag and blocks auto targeting until arrival.
    /// </summary>
    public void ForceMoveTo(Vector3 destPosition) {
        if(!gameObject.activeSelf)
            return;

        if(ConqCharacter.IsDead || ConqCharacter.HP <= 0) {
            return;
        }

        if(chaseDisposable != null) chaseDisposable.Dispose();
        if(forceMoveDisposable != null) forceMoveDisposable.Dispose();
        isForceMoveOn = true;
        ConqCharacter.IsSkillOn = false;
        isForceAttackOn = false;
        StopAllCoroutines();
        ConqCharacter.AutoTargettingOn = false;
        LookAt(destPosition);

        navMeshObstacle.enabled = false;
        navMeshAgent.enabled = true;
        animator.SetFloat("Speed", 2f);
        animator.Play("Walk");
        navMeshAgent.Stop();
        navMeshAgent.SetDestination(destPosition);

        navMeshAgent.Resume();

        forceMoveDisposable = ViewBindings.DisposeWith(

            ViewBindings.DisposeWhenChanged(
                ViewBindings.DisposeWhenChanged(
                    ConqCharacter.AvatarPositionProperty
                        .TakeWhile(_ => navMeshAgent.isActiveAndEnabled && navMeshAgent.remainingDistance > navMeshAgent.stoppingDistance && isForceMoveOn == true)
                        .Subscribe(_ => {}, () => {
                            // If isForceMoveOn was already cleared, another path has taken over,
                            // so the arrival reset is skipped.
                            if(!isForceMoveOn) return;
                            if(ConqCharacter.IsDead) return;
                            if(navMeshAgent.enabled)
                                navMeshAgent.Stop();
                            animator.SetFloat("Speed", 0f);
                            isForceMoveOn = false;
                            ConqCharacter.AutoTargettingOn = true;
                            ExecuteVictimLost();
                        })
                    ,ConqCharacter.TargetPositionProperty),
                ConqCharacter.VictimProperty
                ),
            gameObject
            );
    }

    public void ChaseVictim(ConqCharacterViewModel victim) {
        if(!gameObject.activeSelf)
            return;

        if(ConqCharacter.IsDead || ConqCharacter.HP <= 0) {
            return;
        }

        // During a forced move, chasing is allowed only when it is also a forced attack.
        if(isForceMoveOn && !isForceAttackOn)
            return;
        if(ConqCharacter.IsSkillOn || ConqCharacter.IsDead)
            return;
        // A stunned character halts in place instead of chasing.
        if(ConqCharacter.IsStuned) {
            if(navMeshAgent.enabled)
                navMeshAgent.Stop();
            animator.SetFloat("Speed", 0f);
            return;
        }
        // A null argument falls back to the view model's current Victim; if that is also null,
        // nothing happens.
        if(victim == null) 
            victim = ConqCharacter.Victim;
        if(victim == null) return;

        // Already in range, so the attack starts without moving.
        if(Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) <= ConqCharacter.AttackRange) {
            EngageTo(victim);
        }
        else {
            if(!isRanger) {
                // A melee character far off in z first walks to a point beside the victim in the
                // same lane. With AttackRange 40, the victim at x 100, z 0, and this character at
                // x 0, z 60: 60 > 46, so the destination is x 100 - 32 = 68 at z 0.
                if(Mathf.Abs(victim.AvatarPosition.z - ConqCharacter.AvatarPosition.z) > ConqCharacter.AttackRange * 1.15f) {
                    animator.SetFloat("Speed", 2f);
                    animator.Play("Walk", 0);
                    navMeshObstacle.enabled = false;
                    navMeshAgent.enabled = true;
                    LookAt(victim.AvatarPosition);
                    if(IsLeftBy(victim.AvatarPosition)) {
                        navMeshAgent.SetDestination(new Vector3(victim.AvatarPosition.x - ConqCharacter.AttackRange * 0.8f, ConqCharacter.AvatarPosition.y, victim.AvatarPosition.z));
                        navMeshAgent.Resume();
                    }
                    else {
                        navMeshAgent.SetDestination(new Vector3(victim.AvatarPosition.x + ConqCharacter.AttackRange * 0.8f, ConqCharacter.AvatarPosition.y, victim.AvatarPosition.z));
                        navMeshAgent.Resume();
                    }
                    curChaseVictim = victim;
                    // Cancelling first keeps only one pending VictimLost; it re-runs the chase
                    // decision after one second.
                    CancelInvoke("VictimLost");
                    Invoke("VictimLost", 1f);
                    return;
                }
            }
            LookAt(victim.AvatarPosition);
            animator.SetFloat("Speed", 2f);
            animator.Play("Walk", 0);
            navMeshObstacle.enabled = false;
            navMeshAgent.enabled = true;
            navMeshAgent.Stop();
            navMeshAgent.SetDestination(victim.AvatarPosition);
            navMeshAgent.Resume();
            LookAt(victim.AvatarPosition);

            if(chaseDisposable != null) chaseDisposable.Dispose();
            // Re-targets the agent each time the victim moves. The chase ends when a new
            // TargetPosition arrives, the victim comes within AttackRange or leaves the screen, a
            // forced move starts, or this character is stunned or disabled.
            chaseDisposable = ViewBindings.DisposeWith(
                victim.AvatarPositionProperty
                    .DistinctUntilChanged()
                    .TakeUntil(ConqCharacter.TargetPositionProperty)
                    .TakeWhile(pos => {
                        return this.isActiveAndEnabled && victim != null &&
                        ConqCharacter.DistanceToVictim >= ConqCharacter.AttackRange && victim.IsOnScreen && !isForceMoveOn &&
                        !ConqCharacter.IsStuned;
                    })
                    .Subscribe(pos => {
                        if(ConqCharacter.IsDead || ConqCharacter.IsStuned)
                            return;
                        Vector3 vpos = victim.AvatarPosition;
                        navMeshObstacle.enabled = false;
                        navMeshAgent.enabled = true;
                        // SetDestination is called only when the agent is placed on the NavMesh.
                        if(navMeshAgent.isOnNavMesh) {
                            navMeshAgent.SetDestination(vpos);
                        }
                        LookAt(victim.AvatarPosition);
                    }, () => {
                        // A forced move took over, so the chase only clears the force-attack flag
                        // and leaves movement to ForceMoveTo.
                        if(isForceMoveOn) {
                            isForceAttackOn = false;
                            return;
                        }
                        if((victim == null || victim.IsDead || ConqCharacter.IsStuned) ) {
                            isForceAttackOn = false;
                            ConqCharacter.Victim = null;
                            if(navMeshAgent.enabled)
                                navMeshAgent.Stop();
                            animator.SetFloat("Speed", 0f);
                            ConqCharacter.AutoTargettingOn = true;
                            return;
                        }
                        // The chase ended while still out of range, for example because the victim
                        // went off screen, so it is retried in 0.5 seconds through
                        // ChaseVictimAgain.
                        if(ConqCharacter.DistanceToVictim > ConqCharacter.AttackRange) {
                            curChaseVictim = victim;
                            Invoke("ChaseVictimAgain",0.5f);
                        }
                        else {
                            isForceAttackOn = false;
                            if(navMeshAgent.enabled)
                                navMeshAgent.Stop();
                            animator.SetFloat("Speed", 0f);
                            EngageTo(victim);
                        }
                    }),
                gameObject
                );
        }
    }

    /// <summary>
    /// Invoke cannot pass arguments, so the retry reads the target from curChaseVictim.
    /// </summary>
    void ChaseVictimAgain() {
        ChaseVictim(curChaseVictim);
    }

    void VictimLost() {
        if(ConqCharacter.IsDead || ConqCharacter.HP <= 0) {
            return;
        }
        // With a force attack on a live, on-screen victim the chase is retried once; otherwise the
        // final call below runs only when the victim is still valid.
        if(isForceAttackOn && curChaseVictim != null && !curChaseVictim.IsDead && curChaseVictim.IsOnScreen && !ConqCharacter.IsStuned) {
            ChaseVictim(curChaseVictim);
            return;
        }
        if(curChaseVictim == null || curChaseVictim.IsDead || ConqCharacter.IsStuned || !curChaseVictim.IsOnScreen) {
            if(navMeshAgent.enabled)
                navMeshAgent.Stop();
            animator.SetFloat("Speed", 0f);
            ConqCharacter.Victim = null;
            ConqCharacter.AutoTargettingOn = true;
            isForceAttackOn = false;
            return;
        }
        ChaseVictim(curChaseVictim);
    }

    /// <summary>
    /// Clears isForceAttackOn before the guards, so a refused engage still ends a forced attack.
    /// </summary>
    public void EngageTo(ConqCharacterViewModel victim) {
        isForceAttackOn = false;
        if(ConqCharacter.IsSkillOn || ConqCharacter.IsStuned || ConqCharacter.IsDead)
            return;
        if(navMeshAgent.enabled)
            navMeshAgent.Stop();
        animator.SetFloat("Speed", 0f);
        if(victim == null) 
            return;

        transform.localScale = initLocalScale;
        // Stops any coroutine on this behaviour, including a running NormalAttack, before a new
        // one starts.
        StopAllCoroutines();
        LookAt(victim.AvatarPosition);
        // The attacker becomes an obstacle while it stands and fights.
        navMeshAgent.enabled = false;
        navMeshObstacle.enabled = true;
        if(normalAttackCoroutine != null)
            StopCoroutine(normalAttackCoroutine);
        // Unity cannot start coroutines on an inactive game object, so the attack is started only
        // while it is active.
        if(gameObject.activeSelf) 
            normalAttackCoroutine = StartCoroutine(NormalAttack(victim));
    }

    /// <summary>
    /// Casts the bound view's model object; if the view is bound to another model type, the cast
    /// throws.
    /// </summary>
    public virtual ConqCharacterViewModel ConqCharacter {
        get {
            return (ConqCharacterViewModel)this.View.ViewModelObject;
        }
    }

    /// <summary>
    /// This and the methods below route each view model command through the view's ExecuteCommand.
    /// Only argument-taking commands pass a value through.
    /// </summary>
    public virtual void ExecuteTakeDamage(int arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeDamage, arg);
    }

    public virtual void ExecuteTriggerAnimation(string arg) {
        this.View.ExecuteCommand(ConqCharacter.TriggerAnimation, arg);
    }

    public virtual void ExecuteSetVictim(ConqCharacterViewModel conqCharacter) {
        this.View.ExecuteCommand(ConqCharacter.SetVictim, conqCharacter);
    }

    public virtual void ExecuteSetBodyCenterLocalPos(Vector3 arg) {
        this.View.ExecuteCommand(ConqCharacter.SetBodyCenterLocalPos, arg);
    }

    public virtual void ExecuteVictimLost() {
        this.View.ExecuteCommand(ConqCharacter.VictimLost);
    }

    public virtual void ExecuteFireSkill(int arg) {
        this.View.ExecuteCommand(ConqCharacter.FireSkill, arg);
    }

    public virtual void ExecuteTakeHeal(int arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeHeal, arg);
    }

    public virtual void ExecuteAddExp(int arg) {
        this.View.ExecuteCommand(ConqCharacter.AddExp, arg);
    }

    public virtual void ExecuteInitData() {
        this.View.ExecuteCommand(ConqCharacter.InitData);
    }

    public virtual void ExecuteSetWeapon(ConqWeaponViewModel conqWeapon) {
        this.View.ExecuteCommand(ConqCharacter.SetWeapon, conqWeapon);
    }

    public virtual void ExecuteSetArmor(ConqArmorViewModel conqArmor) {
        this.View.ExecuteCommand(ConqCharacter.SetArmor, conqArmor);
    }

    public virtual void ExecuteSetAcc1(ConqAccViewModel conqAcc) {
        this.View.ExecuteCommand(ConqCharacter.SetAcc1, conqAcc);
    }

    public virtual void ExecuteSetAcc2(ConqAccViewModel conqAcc) {
        this.View.ExecuteCommand(ConqCharacter.SetAcc2, conqAcc);
    }

    public virtual void ExecuteEquipWeapon(ConqWeaponViewModel conqWeapon) {
        this.View.ExecuteCommand(ConqCharacter.EquipWeapon, conqWeapon);
    }

    public virtual void ExecuteEquipArmor(ConqArmorViewModel conqArmor) {
        this.View.ExecuteCommand(ConqCharacter.EquipArmor, conqArmor);
    }

    public virtual void ExecuteEquipAcc1(ConqAccViewModel conqAcc) {
        this.View.ExecuteCommand(ConqCharacter.EquipAcc1, conqAcc);
    }

    public virtual void ExecuteEquipAcc2(ConqAccViewModel conqAcc) {
        this.View.ExecuteCommand(ConqCharacter.EquipAcc2, conqAcc);
    }

    /// <summary>
    /// The int argument is passed to the view model's TakeStun command unchanged; its meaning is
    /// defined there.
    /// </summary>
    public virtual void ExecuteTakeStun(int arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeStun, arg);
    }

    public virtual void ExecuteTakePosion(int arg) {
        this.View.ExecuteCommand(ConqCharacter.TakePosion, arg);
    }

    public virtual void ExecuteTakeFrozen(int arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeFrozen, arg);
    }

    public virtual void ExecuteTakeDefUp(float arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeDefUp, arg);
    }

    public virtual void ExecuteReCalculateData() {
        this.View.ExecuteCommand(ConqCharacter.ReCalculateData);
    }

    public virtual void ExecuteTakeBurn(int arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeBurn, arg);
    }

    public virtual void ExecuteTakeIceShield(float arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeIceShield, arg);
    }

    public virtual void ExecuteTakeHypnotize(int arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeHypnotize, arg);
    }

    public virtual void ExecuteTakeKnockBack(float arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeKnockBack, arg);
    }

    public virtual void ExecuteTakeAtkUp(float arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeAtkUp, arg);
    }

    public virtual void ExecuteUnEquipWeapon() {
        this.View.ExecuteCommand(ConqCharacter.UnEquipWeapon);
    }

    public virtual void ExecuteUnEquipArmor() {
        this.View.ExecuteCommand(ConqCharacter.UnEquipArmor);
    }

    public virtual void ExecuteUnEquipAcc1() {
        this.View.ExecuteCommand(ConqCharacter.UnEquipAcc1);
    }

    public virtual void ExecuteUnEquipAcc2() {
        this.View.ExecuteCommand(ConqCharacter.UnEquipAcc2);
    }

    /// <summary>
    /// The float argument is passed to the TakeAtkSpeedUp command unchanged, as with the other buff
    /// commands.
    /// </summary>
    public virtual void ExecuteTakeAtkSpeedUp(float arg) {
        this.View.ExecuteCommand(ConqCharacter.TakeAtkSpeedUp, arg);
    }
}
