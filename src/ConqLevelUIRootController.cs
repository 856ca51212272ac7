/*
 * Handles level-screen commands: returning to the main screen empties the core's party, player and
 * enemy lists before the base transition, and the skill commands fire the selected skill of the
 * player or of one friend.
 */
using UnityEngine;

public class ConqLevelUIRootController : ConqLevelUIRootControllerBase {

    public string mySceneName;

    public override void InitializeConqLevelUIRoot(ConqLevelUIRootViewModel conqLevelUIRoot){
		
	}

    public override void RestartStage(ConqLevelUIRootViewModel conqLevelUIRoot)
    {
        base.RestartStage(conqLevelUIRoot);

    }

    public override void ToMain(ConqLevelUIRootViewModel conqLevelUIRoot)
    {
        ConqGameCore.Friends.Clear();
        ConqGameCore.Players.Clear();
        ConqGameCore.Enemys.Clear();
        
        base.ToMain(conqLevelUIRoot);
    }

    /// <summary>
    /// SelectedSkill runs 0 to 2 after loading, and FireSkill receives it plus one. arg is ignored
    /// here, while FireAllySkill uses it as an index into Friends.
    /// </summary>
    public override void FirePlayerSkill(ConqLevelUIRootViewModel conqLevelUIRoot, int arg)
    {
        this.ExecuteCommand(ConqGameCore.Player.FireSkill, ConqGameCore.Player.SelectedSkill+1);
    }

    public override void FireAllySkill(ConqLevelUIRootViewModel conqLevelUIRoot, int arg)
    {
        this.ExecuteCommand(ConqGameCore.Friends[arg].FireSkill, ConqGameCore.Friends[arg].SelectedSkill+1);
    }
}
