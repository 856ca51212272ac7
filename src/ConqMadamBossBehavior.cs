/*
 * Runs two fixed-damage boss skills. Each public entry stops all coroutines, takes the current
 * Victim and clears it, then starts its routine. Skill 1 dashes 200 units forward and hits every
 * player within 100. Skill 2 shakes the camera and hits players within 60 of a point 60 units
 * ahead. Both routines then wait 3 s, clear IsSkillOn and call RetargettingAction if it is set.
 */
using System.Collections;
using DarkTonic.CoreGameKit;
using DG.Tweening;
using GoogleFu;
using UnityEngine;

public class ConqMadamBossBehavior : ConqMeleeBehavior
{
    public void Skill1()
    {
        StopAllCoroutines();
        var victim = ConqCharacter.Victim;
        // The victim is read before it is cleared, so the routine still receives it while the
        // character has no victim.
        ConqCharacter.Victim = null;
        StartCoroutine(SkillAction1(victim));
    }

    public void Skill2()
    {
        StopAllCoroutines();
        var victim = ConqCharacter.Victim;
        ConqCharacter.Victim = null;
        StartCoroutine(SkillAction2(victim));
    }

    private IEnumerator SkillAction1(ConqCharacterViewModel victim)
    {
        animator.Play("SkillStart", 0);
        animator.SetInteger("SkillIndex", 1);
        yield return new WaitForSeconds(1.2f);

        if (transform.localScale.x < 0)
        {
            // DOMoveX runs as its own tween over 1 s. The hit search below happens halfway through
            // the dash and uses the position at that moment.
            transform.DOMoveX(transform.position.x - 200, 1);
        }
        else
        {
            transform.DOMoveX(transform.position.x + 200, 1);
        }

        yield return new WaitForSeconds(0.5f);

        var enemiesInDistance = levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition,100);
        foreach (var enemy in enemiesInDistance)
        {
            enemy.Controller.ExecuteCommand(enemy.TriggerAnimation, "TakeDamage");
            // The damage is a fixed 30 and does not come from AttackDmg or the skill sheet.
            enemy.Controller.ExecuteCommand(enemy.TakeDamage, 30);
        }

        yield return new WaitForSeconds(3f);
        // If another skill stops this routine during the 3 s wait, these two lines don't run.
        ConqCharacter.IsSkillOn = false;
        if (RetargettingAction != null) RetargettingAction();
    }

    private IEnumerator SkillAction2(ConqCharacterViewModel victim)
    {
        var hitTime = 0.5f;
        animator.Play("SkillStart", 0);
        animator.SetInteger("SkillIndex", 2);
        yield return new WaitForSeconds(1.3f);

        Camera.main.DOShakePosition(0.5f,3,10,90);

        float attackPoint;
        if (transform.localScale.x < 0)
        {
            attackPoint = -60;
        }
        else
        {
            attackPoint = 60;
        }
        // Facing right at x = 500, this hits players within 60 of x = 560.
        var enemiesInDistance = levelRootView.FindPlayersInRange(ConqCharacter.AvatarPosition+new Vector3(attackPoint,0,0),60);

        foreach (var enemy in enemiesInDistance)
        {
            enemy.Controller.ExecuteCommand(enemy.TakeDamage, 30);
        }

        yield return new WaitForSeconds(3f);
        ConqCharacter.IsSkillOn = false;
        if (RetargettingAction != null) RetargettingAction();
    }
}
