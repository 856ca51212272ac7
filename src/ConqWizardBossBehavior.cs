/*
 * Boss behaviour with two coroutine skills. Each skill is started after StopAllCoroutines, so only
 * one runs on this component at a time. Skill1 throws light balls at heroes listed by
 * FindAllPlayersByOrder around the victim, or around the boss when there is no live victim.
 * Leftover throws go to the victim, and each hit is followed by a brief slow-motion tween. Skill2
 * slides SimpleAttacker objects to the x of living heroes and then fires them with the skill's
 * damage. Both skills end in AfterSkillAction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using GoogleFu;

using DarkTonic.CoreGameKit;
using DG.Tweening;

public class ConqWizardBossBehavior : ConqRangerBehavior
{
    public Transform lightBallPrefab, lightBallHitPrefab;
    public AudioClip lightBallHitSound;
    public SimpleAttacker[] simpleAttackers;

	#region Skill1
	public void Skill1()
    {
        StopAllCoroutines();
        StartCoroutine(SkillAction1(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction1(ConqCharacterViewModel victim)
    {
        animator.Play("Skill1", 0, 0);
        yield return new WaitForSeconds(1);

        //target must be first one. So We cant use victim.
        IEnumerable<ConqCharacterViewModel> playersOrderByAscending;

		if (ConqCharacter.Victim != null && !ConqCharacter.Victim.IsDead)
        {
            playersOrderByAscending = levelRootView.FindAllPlayersByOrder(ConqCharacter.Victim.AvatarPosition);
        }
        else
        {
            playersOrderByAscending = levelRootView.FindAllPlayersByOrder(ConqCharacter.AvatarPosition);
        }

        if (playersOrderByAscending != null)
        {
            // The integer Random.Range excludes its upper bound, so shotCount is 3 to 6.
            var shotCount = UnityEngine.Random.Range(3, 7);

            var shotPlayers = new List<ConqCharacterViewModel>();

            for (int i = 0; i < shotCount; i++)
            {
                // With 2 heroes listed and shotCount 5, the loop stops at index 2 and shotPlayers
                // holds 2 entries.
                if (playersOrderByAscending.ElementAtOrDefault(i) == null)
                    break;

                shotPlayers.Add(playersOrderByAscending.ElementAtOrDefault(i));
            }

            //other targets
            foreach (var shotPlayer in shotPlayers)
            {
                shotScript.NormalShot(shotPlayer, lightBallPrefab);
            }

            audioSource.PlayOneShot(rangeAttackSound);

            //Must be first one
            for (int i = 0; i < shotCount - shotPlayers.Count; i++)
            {

                // Continuing the example, the remaining 3 shots go to the victim 0.1 s apart. The
                // loop ends early once the victim is gone or dead.
                if (ConqCharacter.Victim == null || ConqCharacter.Victim.IsDead) break;

                yield return new WaitForSeconds(0.1f);

                shotScript.NormalShot(ConqCharacter.Victim, lightBallPrefab);
            }

            // This wait lets the thrown balls arrive before any damage is dealt.
            yield return new WaitForSeconds(0.7f);

            // Skill1 reads its multiplier from the first active skill. With AttackDmg 100 and
            // _atkx 0.5, dmg is 150; it is then scaled by GetSkillEffectX and truncated for each
            // hit.
            var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
            var dmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx);

            foreach (var shotPlayer in shotPlayers)
            {
                // Heroes who died during the wait get no hit effect or damage.
                if (shotPlayer == null || shotPlayer.IsDead) continue;
                audioSource.PlayOneShot(lightBallHitSound);
                PoolBoss.SpawnInPool(lightBallHitPrefab, shotPlayer.AvatarBodyPosition, lightBallHitPrefab.rotation);
                GiveDamageTo(shotPlayer, (int)(dmg * GetSkillEffectX()));
                // Each hit tweens Time.timeScale down to 0.1 over 0.1 s, then sets it back to
                // DefaultPlaySpeed when the tween completes. Several hits in a row start
                // overlapping tweens.
                DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(
                                    () => Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed
                                    );
            }

            // Extra hits mirror the extra throws: one per leftover count, 0.1 s apart, applied to
            // whichever character is the victim at that moment.
            for (int i = 0; i < shotCount - shotPlayers.Count; i++)
            {
                if (ConqCharacter.Victim == null || ConqCharacter.Victim.IsDead) break;

                yield return new WaitForSeconds(0.1f);

                audioSource.PlayOneShot(lightBallHitSound);
                PoolBoss.SpawnInPool(lightBallHitPrefab, ConqCharacter.Victim.AvatarBodyPosition, lightBallHitPrefab.rotation);
                GiveDamageTo(ConqCharacter.Victim, (int)(dmg * GetSkillEffectX()));
                DOTween.To(() => Time.timeScale, x => Time.timeScale = x, 0.1f, 0.1f).OnComplete(
                                    () => Time.timeScale = ConqDataDB.Instance.DefaultPlaySpeed
                                    );
            }

            yield return new WaitForSeconds(0.1f);
        }

        AfterSkillAction();
    }
	#endregion

	#region Skill2
	public void Skill2()
    {
        StopAllCoroutines();
        StartCoroutine(SkillAction2(ConqCharacter.Victim));
    }

    protected IEnumerator SkillAction2(ConqCharacterViewModel victim)
    {
        // With an empty attackers array, the skill skips straight to AfterSkillAction. The
        // indexing of [0] and [1] below needs at least two attackers.
        if (simpleAttackers.Count() != 0)
        {
            animator.Play("Skill2", 0, 0);

            yield return new WaitForSeconds(0.6f);

            var activeSkillData = ConqDataDB.Instance.GetActiveSkillSheetRowData(ConqCharacter.ActiveSkills[0].ID);
            var dmg = ConqCharacter.AttackDmg * (1 + activeSkillData._atkx);

            float[] attackPos = new float[2];

            // When exactly one hero is alive, both attackers converge on that hero's x.
            if (levelRootView.ConqGameCore.Players.Count(player => !player.IsDead) == 1)
            {
                attackPos[0] = levelRootView.ConqGameCore.Players.Where(player => !player.IsDead).FirstOrDefault().AvatarPosition.x;

                // DOMoveX tweens only the x position, over 1 s. The 1 s wait below matches this
                // before the attackers fire.
                simpleAttackers[0].transform.DOMoveX(attackPos[0], 1);
                simpleAttackers[1].transform.DOMoveX(attackPos[0], 1);
            }
            else
            {
                int playerCount = levelRootView.ConqGameCore.Players.Count(player => !player.IsDead);

                // The two picks are independent and may land on the same hero. playerCount is an
                // exclusive bound, so both indexes fall within the living heroes.
                attackPos[0] = levelRootView.ConqGameCore.Players.Where(player => !player.IsDead).ElementAt(UnityEngine.Random.Range(0, playerCount)).AvatarPosition.x;
                attackPos[1] = levelRootView.ConqGameCore.Players.Where(player => !player.IsDead).ElementAt(UnityEngine.Random.Range(0, playerCount)).AvatarPosition.x;

                simpleAttackers[0].transform.DOMoveX(attackPos[0], 1);
                simpleAttackers[1].transform.DOMoveX(attackPos[1], 1);
            }

            yield return new WaitForSeconds(1);

            // Every attacker in the array gets this dmg and attacks, not only the two that were
            // moved. The damage here is not scaled by GetSkillEffectX.
            foreach (var attacker in simpleAttackers)
            {
                attacker.dmg = dmg;
                attacker.Attack();
            }
        }

        AfterSkillAction();
    }
	#endregion
}
