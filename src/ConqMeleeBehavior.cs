/*
 * Provides the normal melee attack loop shared by the knight and boss behaviours. The loop turns
 * auto-targeting off and keeps swinging at the current Victim. Each swing plays Attack, waits
 * hitTime, checks the victim again, deals AttackDmg with a crit roll and plays a random melee
 * sound. It then waits out the rest of AttackTime. Auto-targeting comes back on only if the victim
 * ended up null, dead or off screen.
 */
using System;
using System.Collections;
using DarkTonic.CoreGameKit;
using GoogleFu;
using UnityEngine;
using Random = UnityEngine.Random;

public class ConqMeleeBehavior : ConqCharacterBehavior
{
    public Transform hitPrefab;
    public AudioClip[] meleeSounds;
    protected AudioClip meleeSound;
    private float hitTime = 0.5f;

    protected override IEnumerator NormalAttack(ConqCharacterViewModel victim)
    {
        ConqCharacter.AutoTargettingOn = false;
        // The argument is replaced, so the loop always works on the character's current Victim.
        victim = ConqCharacter.Victim;

        // Each swing needs the same victim object to still be the Victim, alive, on screen, within
        // AttackRange and above 0 HP.
        while (victim != null && victim.IsDead == false && victim.IsOnScreen && ReferenceEquals(victim,ConqCharacter.Victim) &&
               Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) <= ConqCharacter.AttackRange && victim.HP > 0)
        {
            LookAt(victim.AvatarPosition);

            animator.Play("Attack", 0, 0);

            yield return new WaitForSeconds(hitTime);

            // The check after the wind-up leaves out IsOnScreen. A victim that left the screen
            // during the wait can still be hit once.
            if (victim != null && victim.IsDead == false && ReferenceEquals(victim,ConqCharacter.Victim) &&
                Vector3.Distance(victim.AvatarPosition, ConqCharacter.AvatarPosition) <= ConqCharacter.AttackRange && victim.HP > 0)
            {
                meleeSound = meleeSounds[Random.Range(0, meleeSounds.Length)];

                PoolBoss.SpawnInPool(hitPrefab, victim.AvatarBodyPosition, hitPrefab.rotation);

                var isCritical = RollAttackCrit();
                victim.GotCritical = isCritical;

                float resultDmg = ConqCharacter.AttackDmg;
                GiveDamageTo(victim, (int)resultDmg);

                // Only the knockback amount is stored on the victim; no knockback command is run
                // here.
                victim.LastKnockBackAmount = GetKnockBackAmount(victim.AvatarPosition.x);
                if (meleeSound != null)
                {
                    // Random.Range with ints excludes the upper bound, so the pitch is between
                    // 0.95 and 0.99.
                    audioSource.pitch = Random.Range(95, 100)*0.01f;
                    if (isCritical)
                    {
                        audioSource.PlayOneShot(meleeSound);
                    }
                    else
                    {
                        audioSource.PlayOneShot(meleeSound, 0.8f);
                    }
                }
            }

            // With an AttackTime of 1.2, a swing waits 0.5 s plus 0.7 s. If AttackTime is 0.5 or
            // less, the swings come every hitTime.
            if (ConqCharacter.AttackTime > hitTime)
            {
                yield return new WaitForSeconds(ConqCharacter.AttackTime - hitTime);
            }
        }

        // When the loop ends because the target changed or moved out of range, auto-targeting
        // stays off.
        if (victim == null || victim.IsDead || victim.IsOnScreen == false)
            ConqCharacter.AutoTargettingOn = true;
    }
}
