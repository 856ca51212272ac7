/*
 * Runs a timed area attack: a ground circle grows, a beam extends, then four damage ticks hit
 * players within 20 units on x, after which both visuals retract.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class SimpleAttacker : MonoBehaviour
{
    [HideInInspector]
    public float dmg;
    Transform Razor;
    Transform UnderCircle;
    Transform thisTransform;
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
    ConqLevelRootView levelRootView;
    void Awake()
    {
        // Needs direct children "Razor" and "UnderCircle" and a scene object "LevelRoot" carrying
        // ConqLevelRootView.
        Razor = transform.FindChild("Razor");
        UnderCircle = transform.FindChild("UnderCircle");
        levelRootView = GameObject.Find("LevelRoot").GetComponent<ConqLevelRootView>();
    }

    public void Attack()
    {
        // A new Attack cancels any sequence in progress and restarts from the top; tweens already
        // started still run to their end.
        base.StopAllCoroutines();
        StartCoroutine(AttackOneTime());
    }

    IEnumerator AttackOneTime()
    {
        UnderCircle.DOScale(new Vector3(5, 5, 0), 1);

        yield return new WaitForSeconds(1);
        Razor.DOScaleY(2.5f, 0.1f);
        yield return new WaitForSeconds(0.1f);
        // Four ticks 0.2 s apart deal (int)dmg each, so dmg 12.7 gives 12 per tick and 48 in total
        // to a player who stays in range.
        for (int i = 0; i < 4; i++)
        {
            // Range is read again on every tick, so players entering or leaving mid-attack are
            // counted or skipped on that tick.
            var Enemies = levelRootView.FindPlayersInRangeX(transform.position.x - 20, transform.position.x + 20);
            foreach (ConqCharacterViewModel enemy in Enemies) 
            {
                enemy.Controller.ExecuteCommand(enemy.TakeDamage, (int)dmg);
            }
            yield return new WaitForSeconds(0.2f);
        }
        Razor.DOScaleY(0, 0.1f);
        yield return new WaitForSeconds(0.1f);
        UnderCircle.DOScale(new Vector3(0, 0, 0), 1);
    }
}
