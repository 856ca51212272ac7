/*
 * Overrides the initialization hook with an empty body, so initializing adds no behavior.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.CoreGameKit;

public class ConqArmorController : ConqArmorControllerBase
{
	public override void InitializeConqArmor(ConqArmorViewModel conqArmor)
	{
	}
}
