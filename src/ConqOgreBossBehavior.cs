/*
 * Runs the two skills of a melee boss. In Awake it measures the main orthographic camera's view so
 * summons can be placed relative to the screen edge. Skill1 summons two servants just past the
 * right edge of the view and sends them on screen, except on the "Stage31" and "Arena" stages.
 * Skill2 deals area damage in front of the boss, adds a ground effect and a camera shake, and uses
 * the friend-damage helper. Both skills stop running coroutines and end with AfterSkillAction.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DarkTonic.CoreGameKit;
using System.Linq;
using DG.Tweening;

public class ConqOgreBossBehavior : ConqMeleeBehavior
{
    public AudioClip earthQuakeSound;
    public Transform groundPuffEffectPrefab;
    public Transform servantPrefab;

    private Vector3 initPosition;
    private float cameraWidth;
    private float cameraHeight;

    public override void Awake()
    {
        base.Awake();

        this.initPosition = this.transform.position;
        var cam = Camera.main;
        // The visible height is twice the orthographic size and the width is the height times the
        // aspect. Size 5 at 16:9 gives 10 by about 17.78.
        this.cameraHeight = 2f * cam.orthographicSize;
        this.cameraWidth = this.cameraHeight * cam.aspect;
    }

    /// <summary>
    /// The area centre is the boss position shifted by deltaX along x. Each found player is cast to
    /// ConqFriendViewModel, and living ones take atkDmg times GetSkillEffectX plus a hit effect at
    /// their body centre.
    /// </summary>
    void AttackInDistance(float distance, float atkDmg, float deltaX)
    {
        var players = this.levelRootView.FindPlayersInRange(new Vector3(ConqCharacter.AvatarPosition.x + deltaX, ConqCharacter.AvatarPosition.y, ConqCharacter.AvatarPosition.z), distance);
        if (players == null)
        {
            return;
        }

        foreach (var player in players.ToList())
        {
            ConqFriendViewModel friend = (ConqFriendViewModel)player;
            if (friend.IsDead)
            {
                continue;
            }

            var damage = atkDmg * GetSkillEffectX();
            PoolBoss.SpawnInPool(hitPrefab, friend.AvatarPosition + friend.BodyCenterLocalPos, hitPrefab.rotation);
            GiveDamageTo(friend, (int)(damage));
        }

    }

    public void Skill1()
    {
        this.StopAllCoroutines();
        this.StartCoroutine(SkillAction1(ConqCharacter.Victim));
    }

    public void Skill2()
    {
        this.StopAllCoroutines();
        this.StartCoroutine(SkillAction2(ConqCharacter.Victim));
    }

    IEnumerator SkillAction1(ConqCharacterViewModel victim)
    {
        // On these two stages the summon is skipped entirely, and the skill only calls
        // AfterSkillAction.
        if(!this.levelRootView.StageName.Equals("Stage31") && !this.levelRootView.StageName.Equals("Arena"))
        {
            this.animator.Play("CallFriends");

            yield return new WaitForSeconds(1.5f);

            Transform spawnedEnemy = null;
            for(int i=0; i<2; i++)
            {
                // x is 0.65 of the view width right of the camera centre, which is past the right
                // edge at 0.5. The two servants sit at z 0 and 30.
                spawnedEnemy = PoolBoss.SpawnInPool(this.servantPrefab, new Vector3(Camera.main.transform.position.x + cameraWidth * 0.65f, 0, i * 30), this.servantPrefab.rotation);
                spawnedEnemy.GetComponent<ConqEnemyView>().SetMeActiveAI();
                spawnedEnemy.GetComponent<ConqEnemyView>().MoveToOnScreen();
            }

            yield return new WaitForSeconds(0.5f);
        }

        this.AfterSkillAction();
    }

    IEnumerator SkillAction2(ConqCharacterViewModel victim)
    {
        this.animator.Play("Skill2", 0, 0);

        yield return new WaitForSeconds(1.3f);

        if (this.earthQuakeSound != null)
        {
            GetComponent<AudioSource>().PlayOneShot(this.earthQuakeSound);
        }
        GoogleFu.ActiveSkillSheetRow activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);
        // Unlike the other skills, no level bonus is added here, only the sheet's _atkx.
        var dmg = this.ConqCharacter.AttackDmg * (1 + activeSkillData._atkx);

        // Facing is read from the sign of localScale.x. With AttackRange 10, the hit centres 10
        // units ahead of the boss with radius 8.
        float  deltaX = transform.localScale.x > 0 ? this.ConqCharacter.AttackRange : -this.ConqCharacter.AttackRange;
        AttackInDistance(this.ConqCharacter.AttackRange * 0.8f, dmg, deltaX);
        
        // The puff is drawn at the hit centre's x, shifted back in z by half of AoeRangeSmall.
        PoolBoss.SpawnInPool(this.groundPuffEffectPrefab, new Vector3(this.ConqCharacter.AvatarPosition.x + deltaX, this.ConqCharacter.AvatarPosition.y, this.ConqCharacter.AvatarPosition.z - ConqDataDB.Instance.AoeRangeSmall / 2f), this.groundPuffEffectPrefab.rotation);

        Camera.main.DOShakePosition(0.3f, 3f, 40, 90);

        yield return new WaitForSeconds(1f);

        this.AfterSkillAction();
    }
}
