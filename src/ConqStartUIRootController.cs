public class ConqStartUIRootController : ConqStartUIRootControllerBase {
	
	public override void InitializeConqStartUIRoot(ConqStartUIRootViewModel conqStartUIRoot){
		
	}

    /// <summary>
    /// Passes the slot number in the string argument on to the core controller's LoadSavedData command.
    /// </summary>
    public override void LoadSavedData(ConqStartUIRootViewModel conqStartUIRoot ,string arg)
    {
        ConqGameCore.Controller.ExecuteCommand(ConqGameCore.LoadSavedData, int.Parse(arg));
    }
}
