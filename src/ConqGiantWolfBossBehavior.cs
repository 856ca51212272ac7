/*
 * The boss's one skill cancels running coroutines, starts the assigned spawner, waits one second,
 * then finishes through AfterSkillAction.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Events;

public class ConqGiantWolfBossBehavior : ConqMeleeBehavior
{
    public MySpawner mySpawner;

    public void Skill1()
    {
        StopAllCoroutines();
        StartCoroutine(SkillAction1(ConqCharacter.Victim));
    }

    private IEnumerator SkillAction1(ConqCharacterViewModel victim)
    {
        mySpawner.BeginSpawn();

        yield return new WaitForSeconds(1f);

        AfterSkillAction();
    }
}
