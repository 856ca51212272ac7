/*
 * Plays a stage's scripted dialogue one row at a time on a left or right speech panel. A Begin
 * method resets the row counter to 1 and picks the sheet to read: the normal one or one of the End
 * variants. Each Next call then fetches row index for the current stage, shows it and advances the
 * counter. A row whose _index is 10000 ends the script: FinishDialog hides the UI, fires whenEnd
 * and sets isEnd, so further Next calls do nothing until a Begin method or ResumeTalk clears it.
 * Awake must run first, since it caches the panels, the stage name and the root's resting
 * position.
 */
using UnityEngine;
using GoogleFu;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using UniLinq;

public class DialogQueue : MonoBehaviour
{
	private Transform dialogUiRoot;
	private Transform DialogLeft;
	private Transform DialogRight;
    private Transform TouchInput;

	public UnityEvent whenBegin;
	/// <summary>
	/// Invoked by FinishDialog, including the immediate finish in challenge mode.
	/// </summary>
	public UnityEvent whenEnd;

	private string stageName;
	private DialogSheetRow dialogSheetRow;
	private bool isEnd = false;
	/// <summary>
	/// 1-based sheet row of the next line. Example: if rows 1–3 are shown and row 4 is the 10000
	/// end row, Next at index 4 finishes and leaves index at 5, so ResumeTalk continues from row 5.
	/// </summary>
	private int index = 1;
	private int beginIndex;
	private int endIndex;

	private Image DialogLeftImage;
	private Image DialogRightImage;

	/// <summary>
	/// Chooses which ConqDataDB dialog getter Next calls; any value that is not Normal, End, EndEnd
	/// or EndEndEnd uses the EndEndEndEnd getter.
	/// </summary>
	enum DialogType
	{
		Normal,
		End,
		EndEnd,
		EndEndEnd,
		EndEndEndEnd,		
	}

	/// <summary>
	/// Captured in Awake; it is restored before each new line and when a shake completes.
	/// </summary>
	private Vector3 initDialogRootPosition;
	private Tween tweenShake;

    private ConqLevelRootView levelRootView;

	void Awake()
	{
		// Every lookup is by scene object name, so renaming DialogRoot, LevelRoot or the named
		// children breaks Awake.
		dialogUiRoot = GameObject.Find ("DialogRoot").transform;
		DialogLeft = dialogUiRoot.FindChild ("Panel_Dialog_Left");
		DialogRight = dialogUiRoot.FindChild ("Panel_Dialog_Right");
        TouchInput = dialogUiRoot.FindChild ("Panel_TouchInput");

		DialogLeftImage = DialogLeft.FindChild ("DialogImage").GetComponent<Image>();
		DialogRightImage = DialogRight.FindChild ("DialogImage").GetComponent<Image>();

		stageName = GameObject.Find ("LevelRoot").GetComponent<ConqLevelRootView> ().StageName;

		initDialogRootPosition = dialogUiRoot.localPosition;

        TouchInput.gameObject.SetActive (true);
		// The root stays hidden until Next shows the first line.
		dialogUiRoot.gameObject.SetActive (false);

		levelRootView = GameObject.Find ("LevelRoot").GetComponent<ConqLevelRootView> ();
    }

	DialogType dialogType;
	/// <summary>
	/// The Begin methods differ only in the dialogType they set; each restarts from row 1.
	/// </summary>
	public void BeginTalk()
	{
		isEnd = false;
        index = 1;
        dialogType = DialogType.Normal;
		Next ();
    }

	public void BeginEndTalk()
	{
		isEnd = false;
        index = 1;
		dialogType = DialogType.End;
		Next ();
	}
	public void BeginEndEndTalk()
	{
		isEnd = false;
		index = 1;
		dialogType = DialogType.EndEnd;
		Next ();


	}
	public void BeginEndEndEndTalk()
	{
        isEnd = false;
		index = 1;
		dialogType = DialogType.EndEndEnd;
		Next ();


	}
	public void BeginEndEndEndEndTalk()
	{
		isEnd = false;
		index = 1;
		dialogType = DialogType.EndEndEndEnd;
		Next ();				
	}

	/// <summary>
	/// Keeps both index and dialogType, so the same sheet continues from where it stopped.
	/// </summary>
	public void ResumeTalk()
	{
        isEnd = false;
		Next ();
	}

	public void Next()
	{
        // In challenge mode, every call finishes at once and fires whenEnd without showing any
        // line.
        if (ConqDataDB.Instance.IsChallengeMode) {
			FinishDialog ();
			return;
		}
        
        if (isEnd) {
            return;
        }

        // Both panels are hidden first, so only the current row's side is visible.
        DialogLeft.gameObject.SetActive (false);
        DialogRight.gameObject.SetActive (false);

        if (dialogType == DialogType.Normal) {
            dialogSheetRow = ConqDataDB.Instance.GetDialogSheetRow (stageName, index);
        } else if (dialogType == DialogType.End) {
            dialogSheetRow = ConqDataDB.Instance.GetDialogEndSheetRow (stageName, index);
        } else if (dialogType == DialogType.EndEnd) {
            dialogSheetRow = ConqDataDB.Instance.GetDialogEndEndSheetRow (stageName, index);
        } else if (dialogType == DialogType.EndEndEnd) {
            dialogSheetRow = ConqDataDB.Instance.GetDialogEndEndEndSheetRow (stageName, index);
        } else {
            dialogSheetRow = ConqDataDB.Instance.GetDialogEndEndEndEndSheetRow (stageName, index);
        }

        // 10000 marks the end row of a script.
        if (dialogSheetRow._index == 10000) {
            FinishDialog ();
            return;
        }

        // On "Stage" stages, rows with a friend's portrait are skipped while that friend is not
        // opened: index advances and Next recurses to the following row.
        if (levelRootView.StageName.StartsWith ("Stage")) {
            if (dialogSheetRow._imagename.Equals ("Firemage_Face")) {
                if (!levelRootView.ConqGameCore.AllFriendInfos.FirstOrDefault ((friend) => {
                    return friend.ID.Contains ("FireMage");
                }).IsOpened) {
                    index++;
                    Next ();
                    return;
                }
            }
            if (dialogSheetRow._imagename.Equals ("Darkmage_Face")) {
                if (!levelRootView.ConqGameCore.AllFriendInfos.FirstOrDefault ((friend) => {
                    return friend.ID.Contains ("DarkMage");
                }).IsOpened) {
                    index++;
                    Next ();
                    return;
                }
            }
        }
        else if (levelRootView.StageName.Equals ("Extra4")) {
            if (dialogSheetRow._imagename.Equals ("Mysteriousmage_Face")) {
                if (!levelRootView.ConqGameCore.AllFriendInfos.FirstOrDefault ((friend) => {
                    return friend.ID.Contains ("MysteriousMage");
                }).IsOpened) {
                    index++;
                    Next ();
                    return;
                }
            }
        }	

        // Stops a shake left running by the previous line and snaps the root back, so the new line
        // starts at rest.
        if (tweenShake != null && tweenShake.IsPlaying ()) {
			tweenShake.Kill (false);
		}
		dialogUiRoot.localPosition = initDialogRootPosition;

		// _isleft picks the panel; the portrait is loaded from Resources/DialogImg/ plus
		// _imagename.
		if (dialogSheetRow._isleft) {
			DialogLeftImage.sprite = Resources.Load<Sprite> ("DialogImg/" + dialogSheetRow._imagename);
			DialogLeft.FindChild ("BG").FindChild ("DialogText").GetComponent<Text> ().text = ConqDataDB.Instance.GetDialogLocal (dialogSheetRow);
			DialogLeft.gameObject.SetActive (true);
        } else {
			DialogRightImage.sprite = Resources.Load<Sprite> ("DialogImg/" + dialogSheetRow._imagename);
			DialogRight.FindChild ("BG").FindChild ("DialogText").GetComponent<Text> ().text = ConqDataDB.Instance.GetDialogLocal (dialogSheetRow);
			DialogRight.gameObject.SetActive (true);
        }

		dialogUiRoot.gameObject.SetActive(true);
		if (dialogSheetRow._camerashake) {
			// Invoke looks the method up by its string name, so this string must match
			// ShakeDialog.
			Invoke ("ShakeDialog", 0.5f);
		}
		// Advanced only after a line is displayed; skipped rows and the end row advance it on
		// their own paths.
		index ++;
	}

	void FinishDialog()
	{
        dialogUiRoot.gameObject.SetActive(false);
        DialogLeft.gameObject.SetActive (false);
        DialogRight.gameObject.SetActive (false);

		whenEnd.Invoke ();
		isEnd = true;
		index ++;
	}

	void ShakeDialog()
	{
		// The shake lasts 1 second with strength 30 on x and 20 on y, vibrato 10, randomness 90
		// and no snapping; OnComplete returns the root to rest.
		tweenShake = dialogUiRoot.DOShakePosition (1f, new Vector3 (30f, 20f), 10, 90, false).OnComplete(()=>{
			dialogUiRoot.localPosition = initDialogRootPosition;
		});

	}
}
