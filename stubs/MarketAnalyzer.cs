// Stand-in for the host platform's Market Analyzer column base (NinjaTrader.MarketAnalyzer). The
// platform itself is not part of this project; this is a plain working replacement written from what
// the project's code calls.
using NinjaTrader.Indicator;

namespace NinjaTrader.MarketAnalyzer
{
	/// <summary>A column of the Market Analyzer: it follows its bars, and the host reads its value.</summary>
	public abstract class ColumnBase : NinjaScriptBase
	{
		public abstract NinjaTrader.Indicator.IndicatorBase LeadIndicator { get; }
		public abstract void Dispose();

		/// <summary>The host's call as the column's bars advance: moves the column to the last bar.</summary>
		public void MoveToBar(int index) { CurrentBar = index; }
	}
}
