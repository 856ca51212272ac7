/*
 * Holds a fixed table of twenty arena wave rows. The table is built once inside a lazily created
 * singleton and looked up either by name or by enum value. The private constructor fills Rows in a
 * set order, and both kinds of lookup turn their key into a list position. Rows, rowNames and
 * rowIds must therefore list the waves in the same order. String lookups go through Enum.Parse, so
 * a key it rejects yields null rather than an exception.
 */
using System;
using System.Collections.Generic;

namespace GoogleFu {
	public sealed class ArenaWaves : IGoogleFuDB {
		private ArenaWaves () {

		// Each row passes ten raw cell strings, and ArenaWavesRow parses them, so a numeric cell
		// that fails to parse becomes 0 instead of raising an error. Adding a row here also needs
		// a matching rowIds member at the same position.
		Rows.Add(new ArenaWavesRow("Wave1", "4", "4", "0", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave6", "4", "5", "0", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave11", "4", "5", "6", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave16", "5", "6", "0", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave21", "2", "3", "0", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave26", "2", "3", "4", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave31", "2", "4", "4", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave36", "3", "3", "4", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave41", "3", "4", "4", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave46", "3", "4", "5", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave51", "3", "5", "5", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave56", "4", "0", "0", "1", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave61", "3", "3", "4", "0", "2", "2.5", "0.3", "300", "0"));
		Rows.Add(new ArenaWavesRow("Wave66", "3", "4", "5", "0", "2", "2.5", "0.3", "300", "3"));
		Rows.Add(new ArenaWavesRow("Wave71", "3", "5", "5", "0", "2", "2.5", "0.3", "300", "4"));
		Rows.Add(new ArenaWavesRow("Wave76", "5", "0", "0", "2", "2", "2.5", "0.3", "300", "5"));
		Rows.Add(new ArenaWavesRow("Wave81", "4", "5", "5", "0", "2", "2.5", "0.3", "300", "6"));
		Rows.Add(new ArenaWavesRow("Wave86", "4", "5", "6", "0", "2", "2.5", "0.3", "300", "7"));
		Rows.Add(new ArenaWavesRow("Wave91", "5", "6", "6", "0", "2", "2.5", "0.3", "300", "8"));
		Rows.Add(new ArenaWavesRow("Wave96", "6", "0", "0", "3", "2", "2.5", "0.3", "300", "9"));
		} // ArenaWaves ()

		public static ArenaWaves Instance
		{
			get
			{
				// The first read of Instance starts NestedArenaWaves initialization, which runs
				// the private constructor once. Every later read returns that same object.
				return NestedArenaWaves.instance;
			}
		}

		private class NestedArenaWaves
		{
			// Explicit static constructor to tell C# compiler
			// not to mark type as beforefieldinit
			static NestedArenaWaves()
			{
			}

			internal static readonly ArenaWaves instance = new ArenaWaves();
		}

		public string[] rowNames = new string[] {
			"Wave1",
			"Wave6",
			"Wave11",
			"Wave16",
			"Wave21",
			"Wave26",
			"Wave31",
			"Wave36",
			"Wave41",
			"Wave46",
			"Wave51",
			"Wave56",
			"Wave61",
			"Wave66",
			"Wave71",
			"Wave76",
			"Wave81",
			"Wave86",
			"Wave91",
			"Wave96"
		};

		public enum rowIds {
			Wave1,
			Wave6,
			Wave11,
			Wave16,
			Wave21,
			Wave26,
			Wave31,
			Wave36,
			Wave41,
			Wave46,
			Wave51,
			Wave56,
			Wave61,
			Wave66,
			Wave71,
			Wave76,
			Wave81,
			Wave86,
			Wave91,
			Wave96,
		}


		public IGoogleFuRow GetGenRow(string in_RowString) {
			IGoogleFuRow result = null;
			try {
				// Enum.Parse maps a name such as "Wave56" to ordinal 11, which is Rows[11]. The
				// match is case-sensitive, so "wave56" throws and the result is null. A numeric
				// string such as "25" parses to 25, and the list indexer's out-of-range exception
				// is also an ArgumentException, so that case gives null too.
				result = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			} catch (System.ArgumentException) {
			}
			return result;
		}

		public IGoogleFuRow GetGenRow(rowIds in_RowID) {
			IGoogleFuRow result = null;
			try {
				// The enum's ordinal is the list index: for example, rowIds.Wave6 is 1 and reads
				// the second row added by the constructor.
				result = Rows[(int)in_RowID];
			} catch (System.Collections.Generic.KeyNotFoundException) {
			}
			return result;
		}

		public GoogleFu.ArenaWavesRow GetRow(rowIds in_RowID) {
			GoogleFu.ArenaWavesRow result = null;
			try {
				result = Rows[(int)in_RowID];
			} catch (System.Collections.Generic.KeyNotFoundException) {
			}
			return result;
		}

		public GoogleFu.ArenaWavesRow GetRow(string in_RowString) {
			GoogleFu.ArenaWavesRow result = null;
			try {
				result = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			} catch (System.ArgumentException) {
			}
			return result;
		}

		/// <summary>
		/// Field initializers run before the constructor body, so this list already exists when the
		/// constructor adds rows to it.
		/// </summary>
		public List<ArenaWavesRow> Rows = new List<ArenaWavesRow>();
	}
}
