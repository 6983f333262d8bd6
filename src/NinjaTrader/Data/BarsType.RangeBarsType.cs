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
	/// Range bars
	/// Range bars bundle multiple bars into a single bar anytime the consecutive bars high and low are outside of the 
	/// specified range.  Once the consecutive price bars have run a distance equal to or greater than the range will 
	/// a new range bar be charted.
	/// </summary>
	public partial class RangeBarsType : BarsType
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static RangeBarsType()
		{
			registered = BarsType.Register(new RangeBarsType());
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
			if (last < 0 || Math.Round((Math.Max(high, bars.GetHigh(last)) - Math.Min(low, bars.GetLow(last))) / bars.Instrument.MasterInstrument.TickSize) > bars.Period.Value)
				AddBar(bars, open, high, low, close, time, volume, isRealtime);
			else
				UpdateBar(bars, open, high, low, close, time, volume, isRealtime);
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
			return new RangeBarsType();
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
				// Range Bars
				return Custom.Resource.NinjaScriptRangeBars;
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
			return last < 0 ? 0 : Math.Min(1, (bars.GetHigh(last) - bars.GetLow(last)) / (bars.Period.Value * bars.Instrument.MasterInstrument.TickSize));
		}
		
		/// <summary>
		/// Gets the sort order.
		/// </summary>
		/// <value>The sort order.</value>
		public override int SortOrder 
		{
			get {return 3;}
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
