/*
 * Links a player character's view to the level: enabling it registers the character with the level
 * root and the camera, and disabling it removes the character from the level root. Bound
 * properties turn a new target position into movement and a new victim into a chase.
 */
using UnityEngine;
using UniRx;
using DarkTonic.CoreGameKit;
using DG.Tweening;

public class ConqPlayerCharacterView : ConqPlayerCharacterViewViewBase
{
	
	public override void Awake ()
	{
		base.Awake ();
	}
	
	public override void OnEnable(){
		base.OnEnable ();
		SetMeToLevelRoot();
		SetMeToCamera ();
	}
	
	public override void OnDisable(){
		base.OnDisable ();
		SetMeDeadToLevelRoot();
	}
	
	public override void Bind ()
	{
		base.Bind ();
		this.BindProperty (ConqPlayerCharacter.TargetPositionProperty, TargettingPosition);
		this.BindProperty (ConqPlayerCharacter.VictimProperty, TargettingEnemy);
	}
	
	
	void SetMeToLevelRoot()
	{
		levelRootView.ExecuteSetPlayer (ConqPlayerCharacter);
	}
	
	void SetMeDeadToLevelRoot()
	{
		levelRootView.ExecuteRemovePlayer (ConqPlayerCharacter);
	}
	
	void SetMeToCamera()
	{
		Camera.main.GetComponent<CameraFollowGameMain>().player = transform;
	}
	
	
	void TargettingPosition(Vector3 pos)
	{
		ConqCharacterBehavior.MoveTo(pos);
	}
	
	/// <summary>
	/// A null victim is ignored; otherwise the lost-victim command runs before the chase begins.
	/// </summary>
	void TargettingEnemy(ConqCharacterViewModel victim)
	{
		if (victim == null)
			return;
		
		ExecuteVictimLost();
		{
			ConqCharacterBehavior.ChaseVictim(victim);
		}
	}	
	
	/// <summary>
	/// The chase resumes only when the current victim is alive and closer than AttackRange times
	/// SkillRangeX; with a range of 3 and a multiplier of 2 the victim must be under 6 units away.
	/// </summary>
	public override void ResetTargetting ()
	{
		ExecuteVictimLost();
		if(ConqCharacter.Victim != null &&
		   !ConqCharacter.Victim.IsDead &&		
		   Vector3.Distance(ConqCharacter.Victim.AvatarPosition, ConqCharacter.AvatarPosition) 
		   < ConqCharacter.AttackRange * ConqDataDB.Instance.SkillRangeX)
		{
			ConqCharacterBehavior.ChaseVictim(ConqCharacter.Victim);
		}
	}
	
}
