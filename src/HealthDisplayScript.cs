/*
 * Drives a green bar and a trailing red bar for a character's health, and can reuse the same bar
 * to animate experience gain with level-ups. Awake records the full bar width and the bar's
 * offset. Update mirrors both when the parent flips. The update methods scale the bars relative to
 * that recorded width.
 */
using UnityEngine;
using DG;
using DG.Tweening;
using DarkTonic.CoreGameKit;

public class HealthDisplayScript : MonoBehaviour {

	Transform healthBar;
	Transform healthBarRed;

	HUDScript hud;

	private int prevHealth;

	private Vector3 healthScale;

	private float initLocalPositionX = 0f;

	private float initLocalScaleX;

	Transform thisTransform;
	public Transform transform
	{
		get
		{
			if(thisTransform == null)
			{
				thisTransform = base.transform;
			}
			return thisTransform;
		}
	}
	void Awake()
	{
		healthBar = transform.FindChild("HealthBar");
		healthBarRed = transform.FindChild("HealthBarRed");
		hud = transform.parent.FindChild("HUD").GetComponent<HUDScript>();

		healthScale = healthBar.localScale;

		initLocalPositionX = Mathf.Abs(transform.localPosition.x);
		initLocalScaleX = transform.localScale.x;
	}

	/// <summary>
	/// With initLocalPositionX 0.5, a flipped parent gets local x 0.5, which the parent's negative
	/// scale turns back to -0.5, so the bar stays on the same visual side.
	/// </summary>
	void Update () {
		Vector3 charScale = transform.parent.localScale;
		if(charScale.x < 0f){
			transform.localScale = new Vector3(-initLocalScaleX,transform.localScale.y,transform.localScale.z);
			transform.localPosition = new Vector3(initLocalPositionX,transform.localPosition.y,transform.localPosition.z);
		}else{
			transform.localScale = new Vector3(initLocalScaleX,transform.localScale.y,transform.localScale.z);
			transform.localPosition = new Vector3(-initLocalPositionX,transform.localPosition.y,transform.localPosition.z);
		}
	}

	/// <summary>
	/// Fill is healthScale.x * health / maxHealth: with a full width of 2, 30 of 60 health gives 1.
	/// Only negative values are clamped. The green bar jumps at once while the red one tweens over
	/// a second behind it.
	/// </summary>
	public void UpdateHealthBar(int health, int maxHealth){
		// A maxHealth below 1 empties both bars.
		if(maxHealth < 1 ){
			if(healthBar == null){
				return;
			}
			healthBar.localScale = new Vector3(0f,1,1);
			healthBarRed.DOScaleX(0f,1f);
			return;
		}

		float scaleToUpdateX = healthScale.x*((float)health/(float)maxHealth);
		if(scaleToUpdateX < 0f){
			scaleToUpdateX = 0f;
		}
		gameObject.SetActive(true);

		if(healthBar == null){
			return;
		}
		healthBar.localScale = new Vector3(scaleToUpdateX,1,1);
		healthBarRed.DOScaleX(scaleToUpdateX,1f);
	}
	public void UpdateExpBar(int prevExp, int curExp){
		// Turns the bar cyan and hides the red bar; UpdateHealthBar resets neither, so both stay
		// that way afterwards.
		healthBar.GetComponent<SpriteRenderer>().color = Color.cyan;
		healthBarRed.gameObject.SetActive(false);

		if(ConqDataDB.Instance.GetLevel(curExp) >= 99){
			hud.ShowText("Max. Level");
			return;
		}

		int curLevel = ConqDataDB.Instance.GetLevel(curExp);
		int prevLevel = ConqDataDB.Instance.GetLevel(prevExp);

		int curLevelExp = ConqDataDB.Instance.GetExpByLevel(curLevel);
		int prevLevelExp = ConqDataDB.Instance.GetExpByLevel(prevLevel);

		int levelFactor = curLevel - prevLevel;

		// Each fill is progress within its own level: with level thresholds 100 and 200 and a full
		// width of 1, 150 experience gives 0.5.
		float rateCurLevelUpRequiredExp_prev = healthScale.x*((float)(prevExp - prevLevelExp)/(ConqDataDB.Instance.GetExpByLevel(prevLevel+1) - ConqDataDB.Instance.GetExpByLevel(prevLevel)));
		float rateCurLevelUpRequiredExp_cur = healthScale.x*((float)(curExp - curLevelExp)/(ConqDataDB.Instance.GetExpByLevel(curLevel+1) - ConqDataDB.Instance.GetExpByLevel(curLevel)));

		healthBar.localScale = new Vector3(rateCurLevelUpRequiredExp_prev,healthBar.localScale.y,healthBar.localScale.z);
		gameObject.SetActive(true);
		// On a level change, the bar fills levelFactor times with a "Level Up" text per loop, is
		// emptied, then grows to the new fill. Going from level 3 to 5 shows the text twice.
		if(levelFactor >=1 ){
			Sequence curExpSeq = DOTween.Sequence();
			curExpSeq.Append( healthBar.DOScaleX(1f,1f).SetLoops(levelFactor).OnStepComplete(()=>{
				hud.ShowText("Level Up");
			}).OnComplete(()=>{
				healthBar.localScale = new Vector3(0f,healthBar.localScale.y,healthBar.localScale.z);
			}));
			curExpSeq.Append(healthBar.DOScaleX(rateCurLevelUpRequiredExp_cur,1f));
			curExpSeq.Play();
		}else{
			healthBar.DOScaleX(rateCurLevelUpRequiredExp_cur,1f);
		}
	}
}
