/*
 * Lazily created singleton holding all saved progress: 15 character records, tutorial and event
 * flags, gold, stage clears, inventory arrays, skill and party choices. The whole state is stored
 * as one '|'-joined string in PlayerPrefs under "SaveData" plus the slot number. Serialize and
 * DeSerialize must visit fields in the same order with the same array lengths, and each character
 * contributes one ';'-joined segment. Changing CurSaveIndex loads that slot. Load clears first, so
 * an absent slot leaves defaults. Save and SaveInMemory write nothing while PlayTime is 0 or less.
 */
using UnityEngine;
using System;
using System.Text;

public class GameSaveData  {
	
	static GameSaveData instance;
	string _clearData = "";
	public bool needToSave = false;
	public bool needToSaveInMemory = false;
	
	int curSaveIndex = 0;
    
    /// <summary>
    /// Filled once in Init and never replaced; Clear, Serialize and DeSerialize call into every
    /// entry.
    /// </summary>
    public ConqCharData[] Chars = new ConqCharData[15];
	
	public bool TutorialMainDone = false;
	public bool TutorialHeroSelectDone = false;
	public bool TutorialInvenDone = false;
	public bool TutorialUpgradeDone = false;
	public bool TutorialShopDone = false;
	/// <summary>
	/// These array lengths fix the record's field count; changing any of them shifts every later
	/// field and breaks reading existing saves.
	/// </summary>
	public bool[] FriendJoinEventOccured = new bool[10] ;
	public bool[] FriendOpened = new bool[15] ;
	public bool SpecialReward1 = false;
	public bool SpecialReward2 = false;
    public bool SpecialReward3 = false;

	public int PlayTime = 0;
	public int Gold = 0;				// 갖고잇는 돈
	public int MainStageCleared = 0;
	public bool[] ExtraStageCleared = new bool[20];
    
    public int[] InvenWeapon = new int[60];
    public int[] InvenArmor = new int[45];
    public int[] InvenAcc = new int[85];
        

	public int[] SkillSelect = new int[15];
	public int[] selectedFriend = new int[4];
	/// <summary>
	/// Default arrow position (34, -10), which Clear restores.
	/// </summary>
	public int PlayerArrowPosX = 34;
	public int PlayerArrowPosZ = -10;
	
	private GameSaveData() {
		Init ();
	}
	
	public static GameSaveData Instance
	{		
		get { 			
			if (instance == null) {
				instance = new GameSaveData ();
			}
			return instance;			
		}
	}
	
	private void Init() {
        for(int i = 0; i < Chars.Length; i++)
        {
			Chars [i] = new ConqCharData ();
		}

		Clear ();		
		Serialize ();
		_clearData = _serializedOutput;
	}

	public int CurSaveIndex {
		get {
			return curSaveIndex;
		}
		set {
			// Only a different slot triggers Load; assigning the current slot again keeps the
			// in-memory data.
			if (curSaveIndex != value) {
				curSaveIndex = value;
				Load ();
			} 
			curSaveIndex = value;
		}
	}

	/// <summary>
	/// Writes the key but does not flush PlayerPrefs to disk; Save adds PlayerPrefs.Save for that.
	/// </summary>
	public void SaveInMemory() {
		if (PlayTime <= 0) {
			return;
		}
		Serialize ();	
		PlayerPrefs.SetString ("SaveData" + curSaveIndex, _serializedOutput);
	}

	/// <summary>
	/// Resets in-memory fields only; stored slots in PlayerPrefs are untouched.
	/// </summary>
	private void Clear() {
        for (int i = 0; i < Chars.Length; i++)
        {
			Chars [i].Clear ();
		}
		
		TutorialMainDone = false;
		TutorialHeroSelectDone = false;
		TutorialInvenDone = false;
		TutorialUpgradeDone = false;
		TutorialShopDone = false;

		for (int i = 0; i < FriendJoinEventOccured.Length; i++) {
			FriendJoinEventOccured [i] = false;
        }

		for (int i = 0; i < FriendOpened.Length; i++) {
			FriendOpened [i] = false;
		}

		SpecialReward1 = false;
		SpecialReward2 = false;
        SpecialReward3 = false;

        PlayTime = 0;
		Gold = 0;
		MainStageCleared = 0;
		for (int i = 0; i < ExtraStageCleared.Length; i++) {
			ExtraStageCleared [i] = false;
		}
        ClearInven();

		for (int i = 0; i < SkillSelect.Length; i++) {
			SkillSelect [i] = 0;
		}

		for (int i = 0; i < selectedFriend.Length; i++) {
			// Party slots reset to -1, while SkillSelect entries reset to 0.
			selectedFriend [i] = -1;
		}

		PlayerArrowPosX = 34;
		PlayerArrowPosZ = -10;		
	}

    public void ClearInven()
    {
        for (int i = 0; i < InvenWeapon.Length; i++)
        {
            InvenWeapon[i] = 0;
        }

        for (int i = 0; i < InvenArmor.Length; i++)
        {
            InvenArmor[i] = 0;
        }

        for (int i = 0; i < InvenAcc.Length; i++)
        {
            InvenAcc[i] = 0;
        }
    }

    public void Save() {
		if (PlayTime <= 0) {
			return;
		}
		SaveInMemory ();
		PlayerPrefs.Save ();
	}
	
	public void Load() {
		_serializeInput = PlayerPrefs.GetString ("SaveData" + curSaveIndex, "");

		// Clear runs before the empty check, so switching to an empty slot does not keep the
		// previous slot's data.
		Clear ();

		if (_serializeInput == "") {
			
			return;
		}
		
		DeSerialize ();
	}
	
	/// <summary>
	/// Maps true to 1 and false to 0 for the record.
	/// </summary>
	private int ParseBool(bool value) {
		if (value) {
			return 1;
		}
		return 0;
	}
	/// <summary>
	/// Any text other than "0" reads as true, including "" or "x".
	/// </summary>
	private bool ParseString(string value) {
		if (value.Equals ("0"))
			return false;
		else
			return true;
	}
	
	private string _serializedOutput = "";
	private string _serializeInput;
		
	/// <summary>
	/// The record has 282 '|'-separated parts: 15 characters, then 5 + 10 + 15 + 3 flags, 3 ints,
	/// 20 stage flags, 60 + 45 + 85 inventory values, 15 skills, 4 party slots and 2 coordinates.
	/// The last part has no trailing '|'.
	/// </summary>
	private void Serialize() {
		StringBuilder sb = new StringBuilder ();		
        for (int i = 0; i < Chars.Length; i++)
        {
			sb.Append (Chars [i].GetSerialzedString ()).Append ("|"); 		
		}

		sb.Append (ParseBool (TutorialMainDone)).Append ("|"); 
		sb.Append (ParseBool (TutorialHeroSelectDone)).Append ("|"); 
		sb.Append (ParseBool (TutorialInvenDone)).Append ("|"); 
		sb.Append (ParseBool (TutorialUpgradeDone)).Append ("|"); 
		sb.Append (ParseBool (TutorialShopDone)).Append ("|"); 

		for (int i = 0; i < FriendJoinEventOccured.Length; i++) {
			sb.Append (ParseBool (FriendJoinEventOccured [i])).Append ("|");
		}

		for (int i = 0; i < FriendOpened.Length; i++) {
			sb.Append (ParseBool (FriendOpened [i])).Append ("|");
		}

		sb.Append (ParseBool (SpecialReward1)).Append ("|"); 
		sb.Append (ParseBool (SpecialReward2)).Append ("|"); 
        sb.Append (ParseBool(SpecialReward3)).Append("|"); 

		sb.Append (PlayTime).Append ("|"); 		
		sb.Append (Gold).Append ("|"); 		
		sb.Append (MainStageCleared).Append ("|"); 		
		
		for (int i = 0; i < ExtraStageCleared.Length; i++) {
			sb.Append (ParseBool (ExtraStageCleared [i])).Append ("|"); 		
		}

        for (int i = 0; i < InvenWeapon.Length; i++)
        {
            sb.Append (InvenWeapon[i]).Append("|");
		}
            
        for (int i = 0; i < InvenArmor.Length; i++)
        {
            sb.Append (InvenArmor[i]).Append("|");
        }

        for (int i = 0; i < InvenAcc.Length; i++)
        {
            sb.Append (InvenAcc[i]).Append("|");
        }

		for (int i = 0; i < SkillSelect.Length; i++) {
			sb.Append (SkillSelect [i]).Append ("|"); 		
		}

		for (int i = 0; i < selectedFriend.Length; i++) {
			sb.Append (selectedFriend [i]).Append ("|"); 		
        }

        sb.Append (PlayerArrowPosX).Append ("|"); 
		sb.Append (PlayerArrowPosZ);
		
		_serializedOutput =  sb.ToString ();
	}
	
	private void DeSerialize() {
		// Splitting on '|' keeps each character's ';' separators inside its part for
		// SetSerialzedString. A record with fewer parts throws IndexOutOfRangeException, which
		// nothing here catches.
		string[] splitedValue = _serializeInput.Split("|".ToCharArray());
		int index = 0;
		for (int i = 0; i < Chars.Length; i++)
        {
			Chars [i].SetSerialzedString(splitedValue [index++]); 				
		}		
		
		TutorialMainDone = ParseString(splitedValue[index ++]);
		TutorialHeroSelectDone = ParseString(splitedValue[index ++]);
		TutorialInvenDone = ParseString(splitedValue[index ++]);
		TutorialUpgradeDone = ParseString(splitedValue[index ++]);
		TutorialShopDone = ParseString(splitedValue[index ++]);

		for (int i = 0; i < FriendJoinEventOccured.Length; i++) {
			FriendJoinEventOccured [i] = ParseString (splitedValue [index++]);
		}
		
		for (int i = 0; i < FriendOpened.Length; i++) {
			FriendOpened [i] = ParseString (splitedValue [index++]);
		}
		
		SpecialReward1 = ParseString(splitedValue[index ++]);
		SpecialReward2 = ParseString(splitedValue[index ++]);
		SpecialReward3 = ParseString(splitedValue[index ++]);

		PlayTime = int.Parse (splitedValue[index ++]);		
		Gold = int.Parse (splitedValue[index ++]);		
		MainStageCleared = int.Parse (splitedValue[index ++]);		
		
		for (int i = 0; i < ExtraStageCleared.Length; i++) {
			ExtraStageCleared [i] = ParseString(splitedValue[index ++]);				
		}
       
		for (int i = 0; i < InvenWeapon.Length; i++) {
            InvenWeapon [i] = int.Parse (splitedValue[index++]);
		}
        for (int i = 0; i < InvenArmor.Length; i++)
        {
            InvenArmor[i] = int.Parse (splitedValue[index++]);
        }
        for (int i = 0; i < InvenAcc.Length; i++)
        {
            InvenAcc[i] = int.Parse (splitedValue[index++]);
        }
        

		for (int i = 0; i < SkillSelect.Length; i++) {
			SkillSelect [i] = int.Parse (splitedValue[index ++]);				
		}

		// 4 equals selectedFriend's length, matching Serialize's loop.
		for (int i = 0; i < 4; i++) {
			selectedFriend [i] = int.Parse (splitedValue[index ++]);				
		}

		PlayerArrowPosX = int.Parse (splitedValue[index ++]);		
		PlayerArrowPosZ = int.Parse (splitedValue[index ++]);		
	}
	
	public void DeleteSave(int saveIndex) {
		// Removes only the stored key; in-memory fields stay as they are, and PlayerPrefs is not
		// flushed.
		PlayerPrefs.DeleteKey ("SaveData" + saveIndex);
	}

	/// <summary>
	/// These three helpers map an item-sheet _index to the first item ID with the given prefix,
	/// returning null when none matches, the same as ConqCharData's private lookups.
	/// </summary>
	public string GetEquipedWeaponID(int wpIndex) {
		string[] ids = ConqDataDB.Instance.GetItemIDs ();
		foreach (string id in ids) {
			if (id.StartsWith ("WP")) {
				if (ConqDataDB.Instance.GetItemSheetRowData (id)._index == wpIndex) {					
					return id;
				}
			}
		}
		return null;
	}
	
	public string GetEquipedArmorID(int arIndex) {			
		string[] ids = ConqDataDB.Instance.GetItemIDs ();
		foreach (string id in ids) {
			if (id.StartsWith ("AR")) {				
				if (ConqDataDB.Instance.GetItemSheetRowData (id)._index == arIndex) {					
					return id;
				}
			}
		}
		return null;
		
	}

	public string GetEquipedAccID(int accIndex) {		
		string[] ids = ConqDataDB.Instance.GetItemIDs ();
		foreach (string id in ids) {
			if (id.StartsWith ("ACC")) {				
				if (ConqDataDB.Instance.GetItemSheetRowData (id)._index == accIndex) {					
					return id;
				}
			}
		}
		return null;
		
	}
}
