#region Using declarations
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.Data
{
	/// <summary>
	/// Reversal bars
	/// Reversal bars print when the market "reverses" a certain number of units.  Traders can typically chose to display Price Reversal Bars or
	/// Point and a Figure Bars.
	/// </summary>
	public partial class ReversalBarsType : BarsType
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static ReversalBarsType()
		{
			registered = BarsType.Register(new ReversalBarsType());
		}
		
		/// <summary>
		/// Add an outside bar to the supplied collection
		/// </summary>
		/// <param name="bars">Collection to add bar to</param>
		/// <param name="open">Open value of bar</param>
		/// <param name="high">High value of bar</param>
		/// <param name="low">Low value of bar</param>
		/// <param name="close">Close value of bar</param>
		/// <param name="time">Time value of bar</param>
		/// <param name="volume">Volume value of bar</param>
		/// <param name="isRealtime"></param>
		public override void Add(Bars bars, double open, double high, double low, double close, DateTime time, int volume, bool isRealtime)
		{
			int last = bars.Count - 1;
			double turn = last < 0 ? 0 : IsUp(bars, last) ? bars.GetHigh(last) - low : high - bars.GetLow(last);
			if (last < 0 || Math.Round(turn / bars.Instrument.MasterInstrument.TickSize) >= bars.Period.Value)
				AddBar(bars, open, high, low, close, time, volume, isRealtime);
			else
				UpdateBar(bars, open, high, low, close, time, volume, isRealtime);
		}

		/// <summary>
		/// A bar that opened above the close before it runs up; the first bar runs the way of its close.
		/// </summary>
		private static bool IsUp(Bars bars, int idx)
		{
			return idx == 0 ? bars.GetClose(0) >= bars.GetOpen(0) : bars.GetOpen(idx) > bars.GetClose(idx - 1);
		}
		
		/// <summary>
		/// Gets the specific type of underlying bar data needed to build this type
		/// Used for determining when data recalculation is necessary.
		/// </summary>
		public override PeriodType BuiltFrom
		{
			get { return PeriodType.Tick; }
		}
		
		/// <summary>
		/// Gets the date to display in the chart data box
		/// </summary>
		/// <param name="time">Time of bar</param>
		/// <returns></returns>
		public override string ChartDataBoxDate(DateTime time)
		{
			return time.ToString("yyyy-MM-dd HH:mm:ss");
		}
		
		/// <summary>
		/// Gets the label to display on the chart
		/// </summary>
		/// <param name="chartPanel">Chart panel attached to the instance</param>
		/// <param name="time">Current time of bar</param>
		/// <returns></returns>
		public override string ChartLabel(ChartControl chartControl, DateTime time)
		{
			return time.ToString("HH:mm:ss");
		}
		
		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new ReversalBarsType();
		}

		/// <summary>
		/// Gets the number of calendar days back a particular instance will support.
		/// </summary>
		public override int DaysBack
		{
			get
			{ return 3; }
		}
		
		/// <summary>
		/// Gets the default value for BarsPeriod.Value of common bar intervals for the instance.
		/// </summary>
		public override int DefaultValue
		{
			get
			{
				return 4;
			}
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// Reversal Bars
				return Custom.Resource.NinjaScriptReversalBars;
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether this instance is intraday.
		/// </summary>
		public override bool IsIntraday
		{
			get {return true;}
		}
		/// <summary>
		/// Gets a value indicating whether this instance is time based.
		/// </summary>
		public override bool IsTimeBased
		{
			get {return false;}
		}

		/// <summary>
		/// Gets the maximum number of calendar days back a particular instance maintains in memory.
		/// </summary>
		public override int MaxLookBackDays 
		{ 
			get {return 30; }
		}

		/// <summary>
		/// Gets the maximum allowable value for common bar intervals for the instance.
		/// </summary>
		public override int MaxValue
		{
			get
			{
				return 1000;
			}
		}

		public override double GetPercentComplete(Bars bars, DateTime now)
		{
			int last = bars.Count - 1;
			if (last < 0)
				return 0;
			double turn = IsUp(bars, last) ? bars.GetHigh(last) - bars.GetClose(last) : bars.GetClose(last) - bars.GetLow(last);
			return Math.Min(1, turn / (bars.Period.Value * bars.Instrument.MasterInstrument.TickSize));
		}
		
		/// <summary>
		/// Gets the sort order.
		/// </summary>
		/// <value>The sort order.</value>
		public override int SortOrder 
		{
			get {return 4;}
		}
		
		/// <summary>
		/// Gets the readable string associated with the specified iPeriod.
		/// </summary>
		/// <param name="period">Period to get name for.</param>
		/// <returns>Readable name for the period.</returns>
		public override string ToString(Period period)
		{
			return period.Value + " " + DisplayName;
		}
	}
}
