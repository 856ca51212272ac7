/// <summary>
/// Overrides the inventory initializer with an empty body.
/// </summary>
public class ConqInventoryController : ConqInventoryControllerBase {
	
	public override void InitializeConqInventory(ConqInventoryViewModel conqInventory){
		
	}
}
