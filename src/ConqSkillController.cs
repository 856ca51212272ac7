/// <summary>
/// Overrides the skill initializer with an empty body.
/// </summary>
public class ConqSkillController : ConqSkillControllerBase {
	
	public override void InitializeConqSkill(ConqSkillViewModel conqSkill){
		
	}
}
