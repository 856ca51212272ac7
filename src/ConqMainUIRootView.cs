/*
 * Runs the main menu UI: on Awake it resets the time scale to 1 and turns challenge mode off.
 * Entering a stage shows a loading page and then, one second later, flags an in-memory save and
 * executes the move to battle with the target stage name.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConqMainUIRootView : ConqMainUIRootViewViewBase
{
	public Text newsTitle;
	public Text newsDescription;
	public Image newsImage;
	public Toggle challengeModeToggle;
	public GameObject challengeModeLock;
	public ConqShopView conqShopView;
	public GameObject loadingPage;
	
	
	public override void Awake()
	{
		base.Awake ();
		Time.timeScale = 1f;
		ConqDataDB.Instance.IsChallengeMode = false;
	}

	public override void TargetStageNameChanged (string value)
	{
		base.TargetStageNameChanged (value);
	}

	public override ViewBase CreateSpotsView (ConqMapSpotViewModel item)
	{
		return base.CreateSpotsView (item);
	}

	public override void SpotsAdded (ViewBase item)
	{
		base.SpotsAdded (item);
	}

	public override void SpotsRemoved (ViewBase item)
	{
		base.SpotsRemoved (item);
	}

	public void GoStage(string StageName) {
		ConqMainUIRoot.TargetStageName = StageName;
		loadingPage.SetActive(true);
		// Invoke calls the method by its string name, so renaming GoStageExecute would stop the
		// stage from loading.
		Invoke("GoStageExecute",1f);
	}

	/// <summary>
	/// Uses the target stage name that was already stored, instead of setting a new one.
	/// </summary>
	public void GoStage() {
		loadingPage.SetActive(true);
		Invoke("GoStageExecute",1f);
	}

	void GoStageExecute() {
		GameSaveData.Instance.needToSaveInMemory = true;
		ExecuteToBattle(ConqMainUIRoot.TargetStageName);
	}

	public void SaveDataInMemory()
	{
		GameSaveData.Instance.SaveInMemory ();
	}
}
