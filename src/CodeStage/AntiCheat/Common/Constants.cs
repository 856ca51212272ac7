using UnityEngine;

namespace CodeStage.AntiCheat.Common
{
	/// <summary>
	/// Stores different ACTk constants like logging prefix.
	/// </summary>
	internal class Constants
	{
		/// <summary>
		/// ACTk debug messages logging prefix.
		/// </summary>
		internal const string LOG_PREFIX = "[ACTk] ";
	}
}
