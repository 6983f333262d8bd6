/*
 * Fourteen internal string constants are kept in one static class, so each label is defined once
 * and read by name. Since they are compile-time constants, their values are copied into any code
 * that uses them.
 */
namespace Custom
{
	/// <summary>
	/// The display names of the bar types and chart styles.
	/// </summary>
	internal static class Resource
	{
		internal const string NinjaScriptCandle = "Candles";
		internal const string NinjaScriptDay = "Day";
		internal const string NinjaScriptHiLoBars = "HiLo Bars";
		internal const string NinjaScriptLineOnClose = "Line on Close";
		internal const string NinjaScriptMinute = "Minute";
		internal const string NinjaScriptMonth = "Month";
		internal const string NinjaScriptOHLC = "OHLC";
		internal const string NinjaScriptRangeBars = "Range";
		internal const string NinjaScriptReversalBars = "Reversal";
		internal const string NinjaScriptSeconds = "Second";
		internal const string NinjaScriptTicks = "Tick";
		internal const string NinjaScriptVolumeBars = "Volume";
		internal const string NinjaScriptWeek = "Week";
		internal const string NinjaScriptYear = "Year";
	}
}
