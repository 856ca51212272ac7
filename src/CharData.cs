/*
 * Holds one character's saved progress as plain integers: friend index, experience, skill levels
 * and equipment indexes. It converts that progress to and from the ';'-joined segment that
 * GameSaveData embeds in its save record. Character and item IDs are not stored; the ID properties
 * recover them on every read by scanning ConqDataDB for the first row whose _index equals the
 * stored integer. Clear defines the empty state, and the constructor calls it, so a new instance
 * and a cleared one hold the same values.
 */
using UnityEngine;
using System.Text;

public class CharData : MonoBehaviour {

}


public class ConqCharData
{
	/// <summary>
	/// Compared against the character sheet's _index by ID; Clear sets it to -1, and ID then
	/// returns null unless some character row has _index -1.
	/// </summary>
	public int FriendIndex;
	public int Exp;
	/// <summary>
	/// The four equipment fields hold item-sheet _index values, not item IDs; Clear sets each to
	/// -1.
	/// </summary>
	public int EquipedWeapon;
	public int EquipedArmor;
	public int EquipedAcc1;
	public int EquipedAcc2;
	/// <summary>
	/// The sizes 3 and 9 must match the loop bounds in GetSerialzedString, SetSerialzedString and
	/// Clear, or the segment layout shifts.
	/// </summary>
	public int[] ActiveSkillLevel = new int[3];
	public int[] PassiveSkillLevel = new int[9];
	
	public ConqCharData ()
	{
		Clear ();
	}
	
	public string ID {
		get {
			// Linear scan on every get; the first matching ID wins and the result is not cached.
			string[] ids = ConqDataDB.Instance.GetCharIDs ();
			foreach (string id in ids) {
				if (ConqDataDB.Instance.GetCharSheetRowData (id)._index == FriendIndex) {
					return id;
				}
			}
			return null;
		}
	}	
	
	/// <summary>
	/// Each of these four properties looks up its index afresh through the prefix-filtered helpers
	/// below.
	/// </summary>
	public string EquipedWeaponID {
		get {
			return GetEquipedWeaponID (EquipedWeapon);
		}
	}
	
	public string EquipedArmorID {
		get {
			return GetEquipedArmorID (EquipedArmor);
		}
	}
	
	public string EquipedAcc1ID {
		get {
			return GetEquipedAccID (EquipedAcc1);
		}
	}
	
	public string EquipedAcc2ID {
		get {
			return GetEquipedAccID (EquipedAcc2);
		}
	}
		
	/// <summary>
	/// Fields joined with ';' in a fixed order: FriendIndex; Exp; 3 active levels; 9 passive
	/// levels; weapon; armor; acc1; acc2, 18 values in all. This is stored inside GameSaveData's
	/// '|' format, so neither separator may appear in a value.
	/// </summary>
	public string GetSerialzedString() {
		StringBuilder sb = new StringBuilder ();
		sb.Append (FriendIndex).Append(";");
		sb.Append (Exp).Append(";"); 
		for (int si = 0; si < 3; si++)
		{
			sb.Append (ActiveSkillLevel[si]).Append(";"); 
		}   
		for (int psi = 0; psi < 9; psi++)
		{
			sb.Append (PassiveSkillLevel[psi]).Append(";"); 
		}
		sb.Append (EquipedWeapon).Append(";"); 
		sb.Append (EquipedArmor).Append(";"); 
		sb.Append (EquipedAcc1).Append(";"); 
		sb.Append (EquipedAcc2);
		
		return sb.ToString ();
	}
	
	/// <summary>
	/// Reads the same 18 fields in the same order as GetSerialzedString; fewer parts throw
	/// IndexOutOfRange and non-numbers throw FormatException.
	/// </summary>
	public void SetSerialzedString(string value) {
		string[] splitedValue = value.Split(";".ToCharArray());
		int index = 0;
		FriendIndex = int.Parse (splitedValue [index++]);
        Exp = int.Parse (splitedValue [index++]);
        
        for (int si = 0; si < 3; si++)
        {
            ActiveSkillLevel[si] = int.Parse (splitedValue [index++]);
        }        
        for (int psi = 0; psi < 9; psi++)
        {
            PassiveSkillLevel[psi] = int.Parse (splitedValue [index++]);
        } 

		EquipedWeapon = int.Parse (splitedValue [index++]);
		EquipedArmor = int.Parse (splitedValue [index++]);
		EquipedAcc1 = int.Parse (splitedValue [index++]);
		EquipedAcc2 = int.Parse (splitedValue [index++]);
	}
	
	private string GetEquipedWeaponID(int wpIndex) {
		string[] ids = ConqDataDB.Instance.GetItemIDs ();
		foreach (string id in ids) {
			// Only "WP" IDs are checked, so an armor or accessory row with the same _index is
			// never returned; for example, EquipedWeapon 3 yields the first "WP" ID whose row has
			// _index 3.
			if (id.StartsWith ("WP")) {
				if (ConqDataDB.Instance.GetItemSheetRowData (id)._index == wpIndex) {
					return id;
				}
			}
		}
		return null;
	}
	
	private string GetEquipedArmorID(int arIndex) {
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
	
	private string GetEquipedAccID(int accIndex) {
		string[] ids = ConqDataDB.Instance.GetItemIDs ();
		foreach (string id in ids) {
			// Both accessory slots share the "ACC" prefix, so the same index in Acc1 and Acc2
			// resolves to the same ID.
			if (id.StartsWith ("ACC")) {
				if (ConqDataDB.Instance.GetItemSheetRowData (id)._index == accIndex) {
					return id;
				}
			}
		}
		return null;
		
	}
	
	public void Clear() {
        FriendIndex = -1;
        Exp = -1;
        // The first active skill starts at level 1 while the other two start at 0, so a cleared
        // character still has a usable first skill.
        ActiveSkillLevel[0] = 1;
        for (int si = 1; si < 3; si++)
        {
            ActiveSkillLevel[si] = 0;
        }
        for (int psi = 0; psi < 9; psi++)
        {
            PassiveSkillLevel[psi] = 0;
        }
        EquipedWeapon = -1;
        EquipedArmor = -1;
        EquipedAcc1 = -1;
        EquipedAcc2 = -1;
    }
}
