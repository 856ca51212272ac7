/*
 * Runs a boss's four skills as coroutines: each public SkillN starts its coroutine, and each
 * coroutine ends by calling AfterSkillAction. Skill1 spawns one pooled skull per player slot,
 * flies it over each living player, damages them, flies it back to the boss and heals the boss.
 * Skill2 takes every "Enemy" object out of play, rains meteors on a randomly chosen side, damages
 * players in that X band, then scatters the enemies and restores their tags and AI. Skill3 strikes
 * players in a fixed X band, and Skill4 drops four skulls that deal area damage where they land.
 * Only the skulls array is shared between calls: Skill1 fills it and OnDisable returns any
 * still-active entries to the pool.
 */
using System.Collections;
using System.Linq;
using DG.Tweening;
using UnityEngine;

public class ConqGodBossBehavior : ConqRangerBehavior
{
    /// <summary>
    /// Skill4 spawns at the first four children of this root after calling RotateSkulls, so it
    /// needs at least four children.
    /// </summary>
    public SkullRootScript skullRoot;
    /// <summary>
    /// Skill1 spawns the skull for player slot i at child i of this transform, so it needs a child
    /// for every player slot.
    /// </summary>
    public Transform skullRoot2;
    public Transform skullPrefab;
    public Transform skullPuffPrefab;
    public Transform DarkThunderPrefab;
    public Transform DragonBreathPrefab;
    public AudioClip DragonBreathSound;
    public Transform greenMeteorPrefab;
    public GameObject greenBoundLeft;
    public GameObject greenBoundRight;
    public Transform greenFirePrefab;

    DissolveAll dissolver;
    ConqEnemyView enemyView;

    /// <summary>
    /// One skull per player slot, filled by Skill1 and indexed the same way as
    /// ConqGameCore.Players; it has four slots.
    /// </summary>
    Transform[] skulls = new Transform[4];


    public override void Awake()
    {
        base.Awake();
        dissolver = GetComponentInChildren<DissolveAll>();
        enemyView = GetComponent<ConqEnemyView>();
    }


    /// <summary>
    /// Returns Skill1's skulls to the pool when the boss is disabled mid-skill; empty slots and
    /// skulls that are already inactive are skipped.
    /// </summary>
    void OnDisable()
    {
        for (int i = 0; i < skulls.Length; i++)
        {
            if (skulls[i] != null)
            {
                if (skulls[i].gameObject.activeSelf)
                {
                    DarkTonic.CoreGameKit.PoolBoss.Despawn(skulls[i]);
                }
            }
        }
    }

    /// <summary>
    /// Damages every living player within distance of centerPos. ToList takes a snapshot of the
    /// query before any damage is dealt, and the damage is truncated to int (2500.7 becomes 2500).
    /// </summary>
    void AttackInDistance(Vector3 centerPos, float distance, float atkDmg)
    {
        foreach (var player in levelRootView.FindPlayersInRange(centerPos, distance).ToList())
        {
            if (player.IsDead)
                continue;

            GiveDamageTo(player, (int)atkDmg);
        }
    }

    /// <summary>
    /// Same as AttackInDistance, but selects players by an X range instead of a radius.
    /// </summary>
    void AttackInDistanceByX(float minX, float maxX, float atkDmg)
    {
        foreach (var player in levelRootView.FindPlayersInRangeX(minX, maxX).ToList())
        {
            if (player.IsDead)
                continue;

            GiveDamageTo(player, (int)atkDmg);
        }
    }


    public void Skill1()
    {
        StartCoroutine(SkillAction1(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction1(ConqCharacterViewModel victim)
    {
        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
        // Skill damage scales base attack by the sheet row's _atkx, e.g. AttackDmg 1000 with _atkx
        // 0.5 gives 1500.
        float resultDmg = (ConqCharacter.AttackDmg*(1f + activeSkillData._atkx));

        animator.Play("Skill1", 0, 0);
        
        // Skulls appear one at a time, 0.5 s apart, so four players take 2 s before anything
        // moves.
        for (int i = 0; i < levelRootView.ConqGameCore.Players.Count; i++)
        {
            skulls[i] = DarkTonic.CoreGameKit.PoolBoss.Spawn(skullPrefab, skullRoot2.GetChild(i).position, skullPrefab.rotation, skullRoot2.GetChild(i));
            skulls[i].localScale = new Vector3(2, 2, 2);
            skulls[i].GetComponent<DissolveAll>().Show();
            yield return new WaitForSeconds(0.5f);
        }

        // Slots whose player is missing or dead lose their skull. Living ones are reparented to
        // the pool root so the boss's own movement no longer carries them, then fly to 80 units
        // above their player over 1 s.
        for (int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
        {
            if (levelRootView.ConqGameCore.Players[i] == null || levelRootView.ConqGameCore.Players[i].IsDead)
            {
                if (skulls[i].gameObject.activeSelf)
                {
                    skulls[i].GetComponent<DissolveAll>().Hide();
                }
                DarkTonic.CoreGameKit.PoolBoss.Despawn(skulls[i]);
            }
            else
            {
                // 최종 자리로
                skulls[i].SetParent(DarkTonic.CoreGameKit.PoolBoss.Trans);
                skulls[i].transform.DOMove(levelRootView.ConqGameCore.Players[i].AvatarBodyPosition+ new Vector3(0, 80, 0), 1f).SetEase(Ease.OutQuad);
            }
        }

        yield return new WaitForSeconds(1f);

        // The dead-or-missing check repeats because a player can die during the flight; survivors'
        // skulls play their Attack animation.
        for (int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
        {
            if (levelRootView.ConqGameCore.Players[i] == null || levelRootView.ConqGameCore.Players[i].IsDead)
            {
                if (skulls[i].gameObject.activeSelf)
                {
                    skulls[i].GetComponent<DissolveAll>().Hide();
                }
                DarkTonic.CoreGameKit.PoolBoss.Despawn(skulls[i]);
            }
            else
            {
                skulls[i].GetComponent<Animator>().Play("Attack", 0, 0);
            }
        }

        // DOScaleZ to the skull's current z leaves the scale unchanged. The tween only acts as a
        // one-second timer whose OnUpdate keeps the skull pinned 80 units above a player who may
        // be moving; the Count check keeps the index inside the player list.
        if (levelRootView.ConqGameCore.Players.Count() >= 1 && levelRootView.ConqGameCore.Players[0] != null && levelRootView.ConqGameCore.Players[0].IsDead == false)
        {
            skulls[0].DOScaleZ(skulls[0].localScale.z, 1f).OnUpdate(() =>
            {
                if (levelRootView.ConqGameCore.Players[0] == null || levelRootView.ConqGameCore.Players[0].IsDead)
                    return;
                skulls[0].transform.position = levelRootView.ConqGameCore.Players[0].AvatarBodyPosition + new Vector3(0, 80, 0);
            });
        }

        if (levelRootView.ConqGameCore.Players.Count() >= 2 && levelRootView.ConqGameCore.Players[1] != null && levelRootView.ConqGameCore.Players[1].IsDead == false)
        {
            skulls[1].DOScaleZ(skulls[1].localScale.z, 1f).OnUpdate(() =>
            {
                if (levelRootView.ConqGameCore.Players[1] == null || levelRootView.ConqGameCore.Players[1].IsDead)
                    return;
                skulls[1].transform.position = levelRootView.ConqGameCore.Players[1].AvatarBodyPosition + new Vector3(0, 80, 0);
            });
        }

        if (levelRootView.ConqGameCore.Players.Count() >= 3 && levelRootView.ConqGameCore.Players[2] != null && levelRootView.ConqGameCore.Players[2].IsDead == false)
        {
            skulls[2].DOScaleZ(skulls[2].localScale.z, 1f).OnUpdate(() =>
            {
                if (levelRootView.ConqGameCore.Players[2] == null || levelRootView.ConqGameCore.Players[2].IsDead)
                    return;
                skulls[2].transform.position = levelRootView.ConqGameCore.Players[2].AvatarBodyPosition + new Vector3(0, 80, 0);
            });
        }

        if (levelRootView.ConqGameCore.Players.Count() >= 4 && levelRootView.ConqGameCore.Players[3] != null && levelRootView.ConqGameCore.Players[3].IsDead == false)
        {
            skulls[3].DOScaleZ(skulls[3].localScale.z, 1f).OnUpdate(() =>
            {
                if (levelRootView.ConqGameCore.Players[3] == null || levelRootView.ConqGameCore.Players[3].IsDead)
                    return;
                skulls[3].transform.position = levelRootView.ConqGameCore.Players[3].AvatarBodyPosition + new Vector3(0, 80, 0);
            });
        }

        yield return new WaitForSeconds(0.5f);

        // Damage goes through each living player's controller as a TakeDamage command with
        // resultDmg truncated to int.
        for (int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
        {
            if (levelRootView.ConqGameCore.Players[i] == null || levelRootView.ConqGameCore.Players[i].IsDead)
            {
                if (skulls[i].gameObject.activeSelf)
                {
                    skulls[i].GetComponent<DissolveAll>().Hide();
                }
                DarkTonic.CoreGameKit.PoolBoss.Despawn(skulls[i]);
            }
            else
            {
                levelRootView.ConqGameCore.Players[i].Controller.ExecuteCommand<int>(levelRootView.ConqGameCore.Players[i].TakeDamage, (int)(resultDmg));
            }
        }

        yield return new WaitForSeconds(0.5f);

        // Each surviving skull is mirrored on X depending on which side IsLeftBy reports for it,
        // flown back to the boss body over 1 s and dissolved.
        for (int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
        {
            if (levelRootView.ConqGameCore.Players[i] == null || levelRootView.ConqGameCore.Players[i].IsDead)
            {
                if (skulls[i].gameObject.activeSelf)
                {
                    skulls[i].GetComponent<DissolveAll>().Hide();
                }
                DarkTonic.CoreGameKit.PoolBoss.Despawn(skulls[i]);
            }
            else
            {
                if (IsLeftBy(skulls[i].position))
                {
                    skulls[i].localScale = new Vector3(-2f, 2f, 2f);
                }
                else
                {
                    skulls[i].localScale = new Vector3(2f, 2f, 2f);
                }
                // 최종 자리로
                skulls[i].transform.DOMove(ConqCharacter.AvatarBodyPosition + new Vector3(0, 0, 0), 1f).SetEase(Ease.OutQuad);
                skulls[i].GetComponent<DissolveAll>().Hide();
            }
        }

        yield return new WaitForSeconds(1f);

        // The heal counts every player slot, living or not, e.g. 1500 damage with 4 players gives
        // 1500 × 4 × 0.2 = 1200.
        ExecuteTakeHeal((int)(resultDmg * levelRootView.ConqGameCore.Players.Count() * 0.2f));

        // Final cleanup returns any skull still active to the pool before the skill ends.
        for (int i = 0; i < levelRootView.ConqGameCore.Players.Count(); i++)
        {
            if (skulls[i].gameObject.activeSelf)
                DarkTonic.CoreGameKit.PoolBoss.Despawn(skulls[i]);
        }

        AfterSkillAction();
    }


    public void Skill2()
    {
        StartCoroutine(SkillAction2(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction2(ConqCharacterViewModel victim)
    {
        animator.Play("Skill2", 0, 0);
        yield return new WaitForSeconds(1f);

        // This snapshot of all "Enemy" objects is reused later to restore them, so objects tagged
        // "Enemy" afterwards are not affected by this skill.
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");

        foreach (var enemy in enemies)
        {
            if (enemy == null)
                continue;
            {
                // Each enemy becomes a dummy and is retagged "Neutral". Component.tag writes the
                // same GameObject tag, so both assignments set one value.
                enemy.GetComponent<ConqEnemyView>().SetMeDummy();
                enemy.tag = "Neutral";
                enemy.GetComponent<ConqEnemyView>().tag = "Neutral";
            }
        }

        foreach (var enemy in enemies)
        {
            if (enemy == null)
                continue;
            {
                enemy.GetComponentInChildren<DissolveAll>().Hide();
            }
        }

        {
            // Players are captured before the wait so the same set can be frozen now and retagged
            // at the end.
            GameObject[] players = GameObject.FindGameObjectsWithTag("Player");

            yield return new WaitForSeconds(1f);

            foreach (var enemy in enemies)
            {
                if (enemy == null)
                    continue;
                {
                    // Enemies are parked at x = 1000, away from the arena, while the meteors fall.
                    enemy.transform.position = new Vector3(1000f, 0f, 0f);
                }
            }

            foreach (var player in players)
            {
                if (player == null)
                    continue;
                // Only objects with a ConqFriendView are stopped and set to "Neutral"; others
                // tagged "Player" are left alone.
                if (player.GetComponent<ConqFriendView>() == null)
                    continue;
                player.GetComponent<ConqFriendView>().StopAction();
                player.GetComponent<ConqFriendView>().tag = "Neutral";
            }

            // The integer overload of Random.Range excludes its upper bound, so this is a 50/50
            // pick between the left and right sides.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                greenBoundLeft.SetActive(true);
                yield return new WaitForSeconds(3f);
                // Launches 6 × 5 = 30 meteors: x offsets i*60-50 run from -50 to 250, y offsets
                // j*50-120 run from -120 to 80, and the final argument grows from 0.1 to 0.6
                // across the columns.
                for (int i = 0; i < 6; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        shotScript.ShotFromSky(greenMeteorPrefab, new Vector3(300f, transform.position.y + 300f, transform.position.z), new Vector3(i * 60 - 50, j * 50 - 120, 0), 1, 0.1f + i * 0.1f);
                    }
                }

                // After 1.5 s every living player with X from -80 to 300 takes a flat 3000, not
                // scaled by the boss's stats.
                yield return new WaitForSeconds(1.5f);

                // ATTACK
                AttackInDistanceByX(-80, 300, 3000f);
            }
            else
            {
                greenBoundRight.SetActive(true);
                yield return new WaitForSeconds(3f);
                for (int i = 0; i < 6; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        // Mirror of the left pattern: x offsets i*-60+100 run from 100 down to
                        // -200.
                        shotScript.ShotFromSky(greenMeteorPrefab, new Vector3(-100f, transform.position.y + 300f, transform.position.z), new Vector3(i * -60 + 100, j * 50 - 120, 0), 1, 0.1f + i * 0.1f);
                    }
                }

                // After 1.5 s a flat 3000 hits every living player with X from -300 to 170.
                yield return new WaitForSeconds(1.5f);

                // ATTACK
                AttackInDistanceByX(-300, 170, 3000f);
            }

            foreach (var enemy in enemies)
            {
                if (enemy == null)
                    continue;
                {
                    // For the object whose name contains "God", this boss's own transform is
                    // moved. Random.Range(-1, 1) yields only -1 or 0, so x is -80 or 50 and z is
                    // -50 or 0.
                    if (enemy.name.Contains("God"))
                    {
                        transform.position = new Vector3(UnityEngine.Random.Range(-1, 1) * 130 + 50, 0, UnityEngine.Random.Range(-1, 1) * 50);
                    }
                    else
                    {
                        // Other enemies land on a grid: Random.Range(-15, 16) gives x from -100 to
                        // 200 in steps of 10, and Random.Range(-1, 2) gives z of -50, 0 or 50.
                        enemy.transform.position = new Vector3(UnityEngine.Random.Range(-15, 16) * 10 + 50, 0, UnityEngine.Random.Range(-1, 2) * 50);
                    }
                }
            }

            foreach (var enemy in enemies)
            {
                if (enemy == null)
                    continue;
                // Objects without a DissolveAll child are skipped instead of throwing.
                if (enemy.GetComponentInChildren<DissolveAll>() == null)
                    continue;
                enemy.GetComponentInChildren<DissolveAll>().Show();
            }

            yield return new WaitForSeconds(1f);

            // After the fade-in, enemies with a ConqEnemyView get their "Enemy" tag and AI back.
            foreach (var enemy in enemies)
            {
                if (enemy == null)
                    continue;
                if (enemy.GetComponent<ConqEnemyView>() == null)
                    continue;
                {
                    enemy.tag = "Enemy";
                    enemy.GetComponent<ConqEnemyView>().tag = "Enemy";
                    enemy.GetComponent<ConqEnemyView>().SetMeActiveAI();
                }
            }

            // Frozen friends get their "Player" tag back; no restart call is made on them here.
            foreach (var player in players)
            {
                if (player == null)
                    continue;
                if (player.GetComponent<ConqFriendView>() == null)
                    continue;
                player.GetComponent<ConqFriendView>().tag = "Player";
            }
        }

        AfterSkillAction();
    }


    public void Skill3()
    {
        StartCoroutine(SkillAction3(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction3(ConqCharacterViewModel victim)
    {
        animator.Play("Skill3", 0, 0);
        yield return new WaitForSeconds(1f);
        var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[2].ID);
        // Triple the usual formula, e.g. 1000 × (1 + 0.5) × 3 = 4500.
        float resultDmg = (ConqCharacter.AttackDmg * (1f + activeSkillData._atkx)) *3f;

        // 다크 썬더 펑펑펑펑
        foreach (var player in levelRootView.FindPlayersInRangeX(-100, 300).ToList())
        {
            if (player.IsDead)
                continue;

            // Damage lands as soon as the player is found; the thunder effect is spawned
            // afterwards, 20 units along z from the body centre.
            GiveDamageTo(player, (int)resultDmg);
            
            shotScript.ShotPosFromSky(DarkThunderPrefab, player.BodyCenterPos+new Vector3(0,0,20), new Vector3(0 , -390, 0), 1f, 0.5f, null);
        }

        AfterSkillAction();
    }


    public void Skill4()
    {
        StartCoroutine(SkillAction_SkullBomb(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction_SkullBomb(ConqCharacterViewModel victim)
    {
        skullRoot.RotateSkulls();
        
        // Flat double attack damage; this skill reads no sheet row.
        float resultDmg = ConqCharacter.AttackDmg * 2f;

        Transform[] skullBombs = new Transform[4];

        for (int i = 0; i < 4; i++)
        {
            skullBombs[i] = DarkTonic.CoreGameKit.PoolBoss.Spawn(skullPrefab, skullRoot.transform.GetChild(i).position, skullPrefab.rotation, skullRoot.transform.GetChild(i));
            skullBombs[i].GetComponent<DissolveAll>().Show();
            yield return new WaitForSeconds(0.5f);
        }

        for (int i = 0; i < 4; i++)
        {
            // Moving to local y equal to minus the root's world height brings each skull to world
            // height 0 when its spawn point sits level with the root and is unscaled.
            skullBombs[i].transform.DOLocalMoveY(-skullRoot.transform.position.y, 0.2f).SetEase(Ease.InCirc);
        }
        yield return new WaitForSeconds(0.2f);

        for (int i = 0; i < 4; i++)
        {
            // Each puff spawns on the ground under its skull and deals AoeRangeSmall area damage
            // there, so a player inside two overlapping circles is hit twice.
            Transform skullPuffTransform = DarkTonic.CoreGameKit.PoolBoss.SpawnInPool(skullPuffPrefab, new Vector3(skullBombs[i].transform.position.x, 0, skullBombs[i].transform.position.z), skullPuffPrefab.rotation);
            AttackInDistance(skullPuffTransform.position, ConqDataDB.Instance.AoeRangeSmall, resultDmg);
            skullBombs[i].GetComponent<DissolveAll>().Hide();
            DarkTonic.CoreGameKit.PoolBoss.Despawn(skullBombs[i]);
        }
        
        AfterSkillAction();
    }

}
