/*
 * Overrides the initialization hook with an empty body, so initializing adds no behavior.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.CoreGameKit;

public class ConqAccController : ConqAccControllerBase
{
	public override void InitializeConqAcc(ConqAccViewModel conqAcc)
	{
	}
}
