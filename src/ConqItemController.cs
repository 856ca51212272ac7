/// <summary>
/// Overrides the item initializer with an empty body.
/// </summary>
public class ConqItemController : ConqItemControllerBase {
	
	public override void InitializeConqItem(ConqItemViewModel conqItem){
		
	}
}
