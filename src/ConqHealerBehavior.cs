/*
 * Makes a character's normal attack heal its target instead of damaging it. It repeats while the
 * target stays alive and in range, and it turns auto targeting off for the loop and back on when
 * the loop exits.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;


public class ConqHealerBehavior : ConqCharacterBehavior
{
    public Transform healEffectPrefab;
    public AudioClip healSound;

    /// <summary>
    /// Delay from the start of the attack animation to the heal; the rest of AttackTime is waited
    /// out after it.
    /// </summary>
    float hitTime = 0.5f;

    protected override IEnumerator NormalAttack(ConqCharacterViewModel victim)
    {
        ConqCharacter.PrevVictim = victim;
        ConqCharacter.AutoTargettingOn = false;
        while (victim != null && !victim.IsDead 
            && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange 
            && victim.HP > 0)
        {
            LookAt(victim.AvatarPosition);
            animator.Play("Attack", 0, 0);

            yield return new WaitForSeconds(hitTime);

            // Everything is checked again after the wait, because the target may have died, moved
            // out of range or been replaced as Victim.
            if (victim != null && !victim.IsDead && victim == ConqCharacter.Victim 
                && Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) < ConqCharacter.AttackRange 
                && victim.HP > 0)
            {
                // Heals half of AttackDmg, e.g. 300 gives 150.
                victim.Controller.ExecuteCommand<int>(victim.TakeHeal, (int)(ConqCharacter.AttackDmg*0.5f));
                var hitTransform = DarkTonic.CoreGameKit.PoolBoss.SpawnInPool(healEffectPrefab, victim.AvatarPosition, healEffectPrefab.rotation);
                // Scaling to 1 over 1 s acts as a timer whose OnUpdate keeps the effect on the
                // healed character.
                hitTransform.DOScale(new Vector3(1, 1, 1), 1f).OnUpdate(() =>
                {
                    if (victim == null)
                        return;
                    hitTransform.position = victim.AvatarPosition;
                });
                if (healSound != null)
                {
                    audioSource.PlayOneShot(healSound);
                }
            }
            yield return new WaitForSeconds(ConqCharacter.AttackTime - hitTime);
        }
        ConqCharacter.AutoTargettingOn = true;
    }
}
