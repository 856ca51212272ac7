/// <summary>
/// Overrides the game-info initializer with an empty body.
/// </summary>
public class ConqGameInfoController : ConqGameInfoControllerBase {
	
	public override void InitializeConqGameInfo(ConqGameInfoViewModel conqGameInfo){
		
	}
}
