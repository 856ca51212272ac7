/*
 * Both commands only set the arrow's target position, so SetInitPosition behaves exactly like
 * MoveTo.
 */
using UnityEngine;

public class ConqPlayerArrowController : ConqPlayerArrowControllerBase {
	
	public override void InitializeConqPlayerArrow(ConqPlayerArrowViewModel conqPlayerArrow){
		
	}

    public override void MoveTo(ConqPlayerArrowViewModel conqPlayerArrow, Vector3 arg)
    {
        conqPlayerArrow.TargetPosition = arg;
    }

    public override void SetInitPosition(ConqPlayerArrowViewModel conqPlayerArrow, Vector3 arg)
    {
        conqPlayerArrow.TargetPosition = arg;
    }
}
