/*
 * MoveTo clears Victim before setting the new target position, so after a move order no Victim
 * remains set.
 */
using UnityEngine;

public class ConqPlayerCharacterController : ConqPlayerCharacterControllerBase {
	
	public override void InitializeConqPlayerCharacter(ConqPlayerCharacterViewModel conqPlayerCharacter){
		
	}

    public override void MoveTo(ConqPlayerCharacterViewModel conqPlayerCharacter, Vector3 arg)
    {
        conqPlayerCharacter.Victim = null;

        conqPlayerCharacter.TargetPosition = arg;
    }
}
