/*
 * Holds a fixed table of 99 rows of per-level integer stats, built once in memory and reached
 * through the static Instance. The private constructor appends the rows in level order. As a
 * result, a row's position in Rows equals the numeric value of its rowIds member and the position
 * of its name in rowNames. The lookup methods rely on that alignment to turn an enum value, or the
 * name of one, straight into a list index. The IGoogleFuRow overloads and the LevelStatusSheetRow
 * overloads hand back the same row objects. A name that matches no member yields null rather than
 * an exception.
 */
namespace GoogleFu {
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	/// <summary>
	/// Implements IGoogleFuDB as a singleton. The constructor is private, so the only instance is
	/// the one created by the nested holder class and exposed through Instance.
	/// </summary>
	public sealed class LevelStatusSheet : IGoogleFuDB {

		/// <summary>
		/// Each member's value is its level minus one, which is the zero-based position of that
		/// level's row in Rows. For example, lv1 is 0, lv50 is 49 and lv99 is 98. A new member
		/// needs a row added at the same position in the constructor, and its name added at the
		/// same position in rowNames.
		/// </summary>
		public enum rowIds {
			lv1=0,
			lv2=1,
			lv3=2,
			lv4=3,
			lv5=4,
			lv6=5,
			lv7=6,
			lv8=7,
			lv9=8,
			lv10=9,
			lv11=10,
			lv12=11,
			lv13=12,
			lv14=13,
			lv15=14,
			lv16=15,
			lv17=16,
			lv18=17,
			lv19=18,
			lv20=19,
			lv21=20,
			lv22=21,
			lv23=22,
			lv24=23,
			lv25=24,
			lv26=25,
			lv27=26,
			lv28=27,
			lv29=28,
			lv30=29,
			lv31=30,
			lv32=31,
			lv33=32,
			lv34=33,
			lv35=34,
			lv36=35,
			lv37=36,
			lv38=37,
			lv39=38,
			lv40=39,
			lv41=40,
			lv42=41,
			lv43=42,
			lv44=43,
			lv45=44,
			lv46=45,
			lv47=46,
			lv48=47,
			lv49=48,
			lv50=49,
			lv51=50,
			lv52=51,
			lv53=52,
			lv54=53,
			lv55=54,
			lv56=55,
			lv57=56,
			lv58=57,
			lv59=58,
			lv60=59,
			lv61=60,
			lv62=61,
			lv63=62,
			lv64=63,
			lv65=64,
			lv66=65,
			lv67=66,
			lv68=67,
			lv69=68,
			lv70=69,
			lv71=70,
			lv72=71,
			lv73=72,
			lv74=73,
			lv75=74,
			lv76=75,
			lv77=76,
			lv78=77,
			lv79=78,
			lv80=79,
			lv81=80,
			lv82=81,
			lv83=82,
			lv84=83,
			lv85=84,
			lv86=85,
			lv87=86,
			lv88=87,
			lv89=88,
			lv90=89,
			lv91=90,
			lv92=91,
			lv93=92,
			lv94=93,
			lv95=94,
			lv96=95,
			lv97=96,
			lv98=97,
			lv99=98,
		}

		/// <summary>
		/// Lists the same 99 names in enum order, so rowNames[i] names the row stored at Rows[i]. A
		/// change to the table must keep this array, the enum and the constructor in step.
		/// </summary>
		public string[] rowNames = new string[] { "lv1", "lv2", "lv3", "lv4", "lv5", "lv6", "lv7", "lv8", "lv9", "lv10", "lv11", "lv12", "lv13", "lv14", "lv15", "lv16", "lv17", "lv18", "lv19", "lv20", "lv21", "lv22", "lv23", "lv24", "lv25", "lv26", "lv27", "lv28", "lv29", "lv30", "lv31", "lv32", "lv33", "lv34", "lv35", "lv36", "lv37", "lv38", "lv39", "lv40", "lv41", "lv42", "lv43", "lv44", "lv45", "lv46", "lv47", "lv48", "lv49", "lv50", "lv51", "lv52", "lv53", "lv54", "lv55", "lv56", "lv57", "lv58", "lv59", "lv60", "lv61", "lv62", "lv63", "lv64", "lv65", "lv66", "lv67", "lv68", "lv69", "lv70", "lv71", "lv72", "lv73", "lv74", "lv75", "lv76", "lv77", "lv78", "lv79", "lv80", "lv81", "lv82", "lv83", "lv84", "lv85", "lv86", "lv87", "lv88", "lv89", "lv90", "lv91", "lv92", "lv93", "lv94", "lv95", "lv96", "lv97", "lv98", "lv99" };

		/// <summary>
		/// Filled only by the constructor, one entry per level. The list is public and mutable, so
		/// inserting, removing or reordering entries would break the position-equals-enum-value
		/// rule that every lookup depends on.
		/// </summary>
		public List<LevelStatusSheetRow> Rows = new List<LevelStatusSheetRow>();

		/// <summary>
		/// Runs exactly once, when the nested holder class creates the single instance. Each row is
		/// passed as five strings that LevelStatusSheetRow parses into integers.
		/// </summary>
		private LevelStatusSheet()
		{
			// In every row, the third value is half the second, the fourth is a tenth of the
			// second, and the fifth is twice the fourth. Level 1 shows this: 10, 5, 1 and 2.
			Rows.Add(new LevelStatusSheetRow("1", "10", "5", "1", "2"));
			Rows.Add(new LevelStatusSheetRow("2", "20", "10", "2", "4"));
			Rows.Add(new LevelStatusSheetRow("3", "30", "15", "3", "6"));
			Rows.Add(new LevelStatusSheetRow("4", "40", "20", "4", "8"));
			Rows.Add(new LevelStatusSheetRow("5", "50", "25", "5", "10"));
			Rows.Add(new LevelStatusSheetRow("6", "60", "30", "6", "12"));
			Rows.Add(new LevelStatusSheetRow("7", "70", "35", "7", "14"));
			Rows.Add(new LevelStatusSheetRow("8", "80", "40", "8", "16"));
			Rows.Add(new LevelStatusSheetRow("9", "90", "45", "9", "18"));
			// From level 10 the second column grows by 20 per level instead of 10, so it goes from
			// 90 at level 9 to 110 here. The other three columns follow from it: 55, 11 and 22.
			Rows.Add(new LevelStatusSheetRow("10", "110", "55", "11", "22"));
			Rows.Add(new LevelStatusSheetRow("11", "130", "65", "13", "26"));
			Rows.Add(new LevelStatusSheetRow("12", "150", "75", "15", "30"));
			Rows.Add(new LevelStatusSheetRow("13", "170", "85", "17", "34"));
			Rows.Add(new LevelStatusSheetRow("14", "190", "95", "19", "38"));
			Rows.Add(new LevelStatusSheetRow("15", "210", "105", "21", "42"));
			Rows.Add(new LevelStatusSheetRow("16", "230", "115", "23", "46"));
			Rows.Add(new LevelStatusSheetRow("17", "250", "125", "25", "50"));
			Rows.Add(new LevelStatusSheetRow("18", "270", "135", "27", "54"));
			Rows.Add(new LevelStatusSheetRow("19", "290", "145", "29", "58"));
			Rows.Add(new LevelStatusSheetRow("20", "310", "155", "31", "62"));
			// From level 21 the step becomes 30, so the second column goes from 310 to 340 and the
			// fourth from 31 to 34.
			Rows.Add(new LevelStatusSheetRow("21", "340", "170", "34", "68"));
			Rows.Add(new LevelStatusSheetRow("22", "370", "185", "37", "74"));
			Rows.Add(new LevelStatusSheetRow("23", "400", "200", "40", "80"));
			Rows.Add(new LevelStatusSheetRow("24", "430", "215", "43", "86"));
			Rows.Add(new LevelStatusSheetRow("25", "460", "230", "46", "92"));
			Rows.Add(new LevelStatusSheetRow("26", "490", "245", "49", "98"));
			Rows.Add(new LevelStatusSheetRow("27", "520", "260", "52", "104"));
			Rows.Add(new LevelStatusSheetRow("28", "550", "275", "55", "110"));
			Rows.Add(new LevelStatusSheetRow("29", "580", "290", "58", "116"));
			Rows.Add(new LevelStatusSheetRow("30", "610", "305", "61", "122"));
			// From level 31 the step becomes 40 and stays there to the end of the table. It goes
			// from 610 to 650 here and reaches 3370 at level 99.
			Rows.Add(new LevelStatusSheetRow("31", "650", "325", "65", "130"));
			Rows.Add(new LevelStatusSheetRow("32", "690", "345", "69", "138"));
			Rows.Add(new LevelStatusSheetRow("33", "730", "365", "73", "146"));
			Rows.Add(new LevelStatusSheetRow("34", "770", "385", "77", "154"));
			Rows.Add(new LevelStatusSheetRow("35", "810", "405", "81", "162"));
			Rows.Add(new LevelStatusSheetRow("36", "850", "425", "85", "170"));
			Rows.Add(new LevelStatusSheetRow("37", "890", "445", "89", "178"));
			Rows.Add(new LevelStatusSheetRow("38", "930", "465", "93", "186"));
			Rows.Add(new LevelStatusSheetRow("39", "970", "485", "97", "194"));
			Rows.Add(new LevelStatusSheetRow("40", "1010", "505", "101", "202"));
			Rows.Add(new LevelStatusSheetRow("41", "1050", "525", "105", "210"));
			Rows.Add(new LevelStatusSheetRow("42", "1090", "545", "109", "218"));
			Rows.Add(new LevelStatusSheetRow("43", "1130", "565", "113", "226"));
			Rows.Add(new LevelStatusSheetRow("44", "1170", "585", "117", "234"));
			Rows.Add(new LevelStatusSheetRow("45", "1210", "605", "121", "242"));
			Rows.Add(new LevelStatusSheetRow("46", "1250", "625", "125", "250"));
			Rows.Add(new LevelStatusSheetRow("47", "1290", "645", "129", "258"));
			Rows.Add(new LevelStatusSheetRow("48", "1330", "665", "133", "266"));
			Rows.Add(new LevelStatusSheetRow("49", "1370", "685", "137", "274"));
			Rows.Add(new LevelStatusSheetRow("50", "1410", "705", "141", "282"));
			Rows.Add(new LevelStatusSheetRow("51", "1450", "725", "145", "290"));
			Rows.Add(new LevelStatusSheetRow("52", "1490", "745", "149", "298"));
			Rows.Add(new LevelStatusSheetRow("53", "1530", "765", "153", "306"));
			Rows.Add(new LevelStatusSheetRow("54", "1570", "785", "157", "314"));
			Rows.Add(new LevelStatusSheetRow("55", "1610", "805", "161", "322"));
			Rows.Add(new LevelStatusSheetRow("56", "1650", "825", "165", "330"));
			Rows.Add(new LevelStatusSheetRow("57", "1690", "845", "169", "338"));
			Rows.Add(new LevelStatusSheetRow("58", "1730", "865", "173", "346"));
			Rows.Add(new LevelStatusSheetRow("59", "1770", "885", "177", "354"));
			Rows.Add(new LevelStatusSheetRow("60", "1810", "905", "181", "362"));
			Rows.Add(new LevelStatusSheetRow("61", "1850", "925", "185", "370"));
			Rows.Add(new LevelStatusSheetRow("62", "1890", "945", "189", "378"));
			Rows.Add(new LevelStatusSheetRow("63", "1930", "965", "193", "386"));
			Rows.Add(new LevelStatusSheetRow("64", "1970", "985", "197", "394"));
			Rows.Add(new LevelStatusSheetRow("65", "2010", "1005", "201", "402"));
			Rows.Add(new LevelStatusSheetRow("66", "2050", "1025", "205", "410"));
			Rows.Add(new LevelStatusSheetRow("67", "2090", "1045", "209", "418"));
			Rows.Add(new LevelStatusSheetRow("68", "2130", "1065", "213", "426"));
			Rows.Add(new LevelStatusSheetRow("69", "2170", "1085", "217", "434"));
			Rows.Add(new LevelStatusSheetRow("70", "2210", "1105", "221", "442"));
			Rows.Add(new LevelStatusSheetRow("71", "2250", "1125", "225", "450"));
			Rows.Add(new LevelStatusSheetRow("72", "2290", "1145", "229", "458"));
			Rows.Add(new LevelStatusSheetRow("73", "2330", "1165", "233", "466"));
			Rows.Add(new LevelStatusSheetRow("74", "2370", "1185", "237", "474"));
			Rows.Add(new LevelStatusSheetRow("75", "2410", "1205", "241", "482"));
			Rows.Add(new LevelStatusSheetRow("76", "2450", "1225", "245", "490"));
			Rows.Add(new LevelStatusSheetRow("77", "2490", "1245", "249", "498"));
			Rows.Add(new LevelStatusSheetRow("78", "2530", "1265", "253", "506"));
			Rows.Add(new LevelStatusSheetRow("79", "2570", "1285", "257", "514"));
			Rows.Add(new LevelStatusSheetRow("80", "2610", "1305", "261", "522"));
			Rows.Add(new LevelStatusSheetRow("81", "2650", "1325", "265", "530"));
			Rows.Add(new LevelStatusSheetRow("82", "2690", "1345", "269", "538"));
			Rows.Add(new LevelStatusSheetRow("83", "2730", "1365", "273", "546"));
			Rows.Add(new LevelStatusSheetRow("84", "2770", "1385", "277", "554"));
			Rows.Add(new LevelStatusSheetRow("85", "2810", "1405", "281", "562"));
			Rows.Add(new LevelStatusSheetRow("86", "2850", "1425", "285", "570"));
			Rows.Add(new LevelStatusSheetRow("87", "2890", "1445", "289", "578"));
			Rows.Add(new LevelStatusSheetRow("88", "2930", "1465", "293", "586"));
			Rows.Add(new LevelStatusSheetRow("89", "2970", "1485", "297", "594"));
			Rows.Add(new LevelStatusSheetRow("90", "3010", "1505", "301", "602"));
			Rows.Add(new LevelStatusSheetRow("91", "3050", "1525", "305", "610"));
			Rows.Add(new LevelStatusSheetRow("92", "3090", "1545", "309", "618"));
			Rows.Add(new LevelStatusSheetRow("93", "3130", "1565", "313", "626"));
			Rows.Add(new LevelStatusSheetRow("94", "3170", "1585", "317", "634"));
			Rows.Add(new LevelStatusSheetRow("95", "3210", "1605", "321", "642"));
			Rows.Add(new LevelStatusSheetRow("96", "3250", "1625", "325", "650"));
			Rows.Add(new LevelStatusSheetRow("97", "3290", "1645", "329", "658"));
			Rows.Add(new LevelStatusSheetRow("98", "3330", "1665", "333", "666"));
			// The last row sits at index 98, which matches rowIds.lv99 and rowNames[98].
			Rows.Add(new LevelStatusSheetRow("99", "3370", "1685", "337", "674"));

		}


			///<summary>Instance</summary>
		public static LevelStatusSheet Instance {
			// The first read touches the nested class, whose static field initializer builds the
			// table. The runtime runs that initializer only once, so every caller receives the
			// same object.
			get { return NestedLevelStatusSheet.instance; }
		}
		/// <summary>
		/// lv1,lv2,lv3,lv4,lv5,lv6,lv7,lv8,lv9,lv10,lv11,lv12,lv13,lv14,lv15,lv16,lv17,lv18,lv19,lv20,lv21,lv22,lv23,lv24,lv25,lv26,lv27,lv28,lv29,lv30,lv31,lv32,lv33,lv34,lv35,lv36,lv37,lv38,lv39,lv40,lv41,lv42,lv43,lv44,lv45,lv46,lv47,lv48,lv49,lv50,lv51,lv52,lv53,lv54,lv55,lv56,lv57,lv58,lv59,lv60,lv61,lv62,lv63,lv64,lv65,lv66,lv67,lv68,lv69,lv70,lv71,lv72,lv73,lv74,lv75,lv76,lv77,lv78,lv79,lv80,lv81,lv82,lv83,lv84,lv85,lv86,lv87,lv88,lv89,lv90,lv91,lv92,lv93,lv94,lv95,lv96,lv97,lv98,lv99
		/// </summary>
		public IGoogleFuRow GetGenRow(string in_RowString)
		{
			// Stays null unless the parse and the index both succeed.
			IGoogleFuRow row = null;
			try {
				// Enum.Parse is called without ignoreCase, so "lv5" gives 4 and the level 5 row,
				// while "LV5" is rejected. A numeric string is accepted as the underlying value,
				// so "7" returns Rows[7], the level 8 row.
				row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException) {
			}
			// Returns null when Enum.Parse rejects the text, including a null argument. It also
			// returns null when a parsed number falls outside 0–98. This works because
			// ArgumentNullException and ArgumentOutOfRangeException both derive from
			// ArgumentException and reach the same catch.
			return row;
		}

		/// <summary>
		/// lv1,lv2,lv3,lv4,lv5,lv6,lv7,lv8,lv9,lv10,lv11,lv12,lv13,lv14,lv15,lv16,lv17,lv18,lv19,lv20,lv21,lv22,lv23,lv24,lv25,lv26,lv27,lv28,lv29,lv30,lv31,lv32,lv33,lv34,lv35,lv36,lv37,lv38,lv39,lv40,lv41,lv42,lv43,lv44,lv45,lv46,lv47,lv48,lv49,lv50,lv51,lv52,lv53,lv54,lv55,lv56,lv57,lv58,lv59,lv60,lv61,lv62,lv63,lv64,lv65,lv66,lv67,lv68,lv69,lv70,lv71,lv72,lv73,lv74,lv75,lv76,lv77,lv78,lv79,lv80,lv81,lv82,lv83,lv84,lv85,lv86,lv87,lv88,lv89,lv90,lv91,lv92,lv93,lv94,lv95,lv96,lv97,lv98,lv99
		/// </summary>
		public IGoogleFuRow GetGenRow(rowIds in_RowID)
		{
			IGoogleFuRow row = null;
			// The enum value is used directly as the list index, so each defined member lv1–lv99
			// lands on index 0–98 of the 99 rows.
			try { row = Rows[(int)in_RowID]; }
			catch ( KeyNotFoundException ) {}
			return row;
		}

		/// <summary>
		/// lv1,lv2,lv3,lv4,lv5,lv6,lv7,lv8,lv9,lv10,lv11,lv12,lv13,lv14,lv15,lv16,lv17,lv18,lv19,lv20,lv21,lv22,lv23,lv24,lv25,lv26,lv27,lv28,lv29,lv30,lv31,lv32,lv33,lv34,lv35,lv36,lv37,lv38,lv39,lv40,lv41,lv42,lv43,lv44,lv45,lv46,lv47,lv48,lv49,lv50,lv51,lv52,lv53,lv54,lv55,lv56,lv57,lv58,lv59,lv60,lv61,lv62,lv63,lv64,lv65,lv66,lv67,lv68,lv69,lv70,lv71,lv72,lv73,lv74,lv75,lv76,lv77,lv78,lv79,lv80,lv81,lv82,lv83,lv84,lv85,lv86,lv87,lv88,lv89,lv90,lv91,lv92,lv93,lv94,lv95,lv96,lv97,lv98,lv99
		/// </summary>
		public LevelStatusSheetRow GetRow(rowIds in_RowID)
		{
			// Same lookup as the rowIds overload of GetGenRow, but typed as LevelStatusSheetRow,
			// so callers can read the fields without casting.
			LevelStatusSheetRow row = null;
			try { row = Rows[(int)in_RowID]; }
			catch ( KeyNotFoundException ) {}
			return row;
		}

		/// <summary>
		/// lv1,lv2,lv3,lv4,lv5,lv6,lv7,lv8,lv9,lv10,lv11,lv12,lv13,lv14,lv15,lv16,lv17,lv18,lv19,lv20,lv21,lv22,lv23,lv24,lv25,lv26,lv27,lv28,lv29,lv30,lv31,lv32,lv33,lv34,lv35,lv36,lv37,lv38,lv39,lv40,lv41,lv42,lv43,lv44,lv45,lv46,lv47,lv48,lv49,lv50,lv51,lv52,lv53,lv54,lv55,lv56,lv57,lv58,lv59,lv60,lv61,lv62,lv63,lv64,lv65,lv66,lv67,lv68,lv69,lv70,lv71,lv72,lv73,lv74,lv75,lv76,lv77,lv78,lv79,lv80,lv81,lv82,lv83,lv84,lv85,lv86,lv87,lv88,lv89,lv90,lv91,lv92,lv93,lv94,lv95,lv96,lv97,lv98,lv99
		/// </summary>
		public LevelStatusSheetRow GetRow(string in_RowString)
		{
			LevelStatusSheetRow row = null;
			try {
				// Same case-sensitive Enum.Parse as the string overload of GetGenRow, so the same
				// names and numeric strings resolve to the same rows.
				row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (System.ArgumentException) {
			}
			// Null here means the text named no member or parsed to a number outside the table.
			return row;
		}

		/// <summary>
		/// The explicit static constructor makes the runtime initialize the instance field when
		/// this class is first used, which is the first read of Instance, and not at an earlier
		/// point the runtime might otherwise choose.
		/// </summary>
		private class NestedLevelStatusSheet {
			static NestedLevelStatusSheet() { }
			internal static readonly LevelStatusSheet instance = new LevelStatusSheet();
		}
	}
}
