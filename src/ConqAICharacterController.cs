/*
 * Overrides the character initialization hook with an empty body, adding no behavior.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.CoreGameKit;

public class ConqAICharacterController : ConqAICharacterControllerBase
{
	public override void InitializeConqAICharacter(ConqAICharacterViewModel conqAICharacter)
	{
	}
}
