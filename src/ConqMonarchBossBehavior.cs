/*
 * Runs a boss's earthquake strike and rage skill. Awake caches the body renderers under the Art
 * child and the face sprite. Skill 1 waits 1 s and then plays the quake sound if one is set. It
 * deals AttackDmg * (1 + _atkx), with no level bonus, to players in front of the boss, each with
 * double knockback. Skill 2 sets the rage trigger, tints the body red and raises attack. It also
 * schedules UnRage, which sets the calm trigger once the attack boost has run out.
 */
using System.Collections;
using System.Linq;
using DarkTonic.CoreGameKit;
using DG.Tweening;
using GoogleFu;
using UnityEngine;

public class ConqMonarchBossBehavior : ConqMeleeBehavior
{
    public AudioClip earthQuakeSound;
    private SpriteRenderer[] bodySpriteRenderers;
    public SpriteRenderer faceRenderer;
    public Sprite bossRageFace;
    private Sprite bossFace;

    /// <summary>
    /// Calls base.Awake first so the inherited setup runs before the renderers and face are cached.
    /// </summary>
    public override void Awake()
    {
        base.Awake();
        Transform t = transform.FindChild("Art");
        bodySpriteRenderers = t.GetComponentsInChildren<SpriteRenderer>();
        bossFace = faceRenderer.sprite;
    }

    /// <summary>
    /// Searches distance around a point offset by deltaX, then keeps only players in front of the
    /// boss.
    /// </summary>
    void AttackInDistance(float distance, float atkDmg, float deltaX)
    {
        bool isAttackingRight = transform.localScale.x > 0;
        var enemiesInDistance =
            levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition+new Vector3(deltaX,0,0), distance).Where(
                enemy =>
                    isAttackingRight
                        ? enemy.AvatarPosition.x > ConqCharacter.AvatarPosition.x
                        : enemy.AvatarPosition.x < ConqCharacter.AvatarPosition.x);

        if (enemiesInDistance == null)
        {
            return;
        }

        foreach (ConqFriendViewModel enemy in enemiesInDistance.ToList())
        {
            if (enemy.IsDead)
            {
                continue;
            }

            var dmgResult = atkDmg * GetSkillEffectX();
            PoolBoss.SpawnInPool(hitPrefab, enemy.AvatarBodyPosition, hitPrefab.rotation);
            {
                GiveDamageTo(enemy, (int)dmgResult);
                enemy.Controller.ExecuteCommand(enemy.TakeKnockBack, GetKnockBackAmount(enemy.AvatarPosition.x)*2);
            }
        }
    }

    public void Skill1()
    {
        StopAllCoroutines();
        StartCoroutine(SkillAction1(ConqCharacter.Victim));
    }

    public void Skill2()
    {
        StopAllCoroutines();
        StartCoroutine(SkillAction2(ConqCharacter.Victim));
    }

    private IEnumerator SkillAction1(ConqCharacterViewModel victim)
    {
        animator.Play("Skill1");
        yield return new WaitForSeconds(1);
        if (earthQuakeSound != null)
        {
            GetComponent<AudioSource>().PlayOneShot(earthQuakeSound);
        }
        ActiveSkillSheetRow activeSkillData =
            ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);

        var dmg = ConqCharacter.AttackDmg*(1 + activeSkillData._atkx);

        float deltaX = 0;
        // With AttackRange 100 facing right, the search covers 70 around x + 50, and only players
        // to the right of the boss are kept.
        deltaX = transform.localScale.x > 0 ? ConqCharacter.AttackRange * 0.5f : -ConqCharacter.AttackRange * 0.5f;

        yield return new WaitForSeconds(0.1f);

        AttackInDistance(ConqCharacter.AttackRange * 0.5f + 20f, dmg, deltaX);

        yield return new WaitForSeconds(1f);

        AfterSkillAction();
    }


    private IEnumerator SkillAction2(ConqCharacterViewModel victim)
    {
        animator.Play("Skill2");
        animator.SetTrigger("TakeRage");
        yield return new WaitForSeconds(1);

        ActiveSkillSheetRow activeSkillData =
            ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[1].ID);

        // Each body renderer blends toward red over one second and keeps running after the routine
        // moves on.
        foreach (var bodySpriteRenderer in bodySpriteRenderers)
        {
            bodySpriteRenderer.DOBlendableColor(Color.red,1);
        }
        
        ExecuteTakeAtkUp(activeSkillData._atkx);
        // Invoke is not cancelled by StopAllCoroutines. The calm trigger still fires if another
        // skill starts, 0.1 s after the default attack boost time.
        Invoke("UnRage", ConqDataDB.Instance.AtkUpTimeDefault + 0.1f);
        
        AfterSkillAction();
    }

    private void UnRage()
    {
        animator.SetTrigger("TakeCalm");
    }
}
