/// <summary>
/// Overrides the weapon initializer with an empty body.
/// </summary>
public class ConqWeaponController : ConqWeaponControllerBase {
	
	public override void InitializeConqWeapon(ConqWeaponViewModel conqWeapon){
		
	}
}
