/// <summary>
/// Overrides the map-spot initializer with an empty body.
/// </summary>
public class ConqMapSpotController : ConqMapSpotControllerBase {
	
	public override void InitializeConqMapSpot(ConqMapSpotViewModel conqMapSpot){
		
	}
}
