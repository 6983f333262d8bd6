#region Using declarations
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.Data
{
	/// <summary>
	/// Week bars
	/// Week bars display every weeks worth of data in one bar.  Initiating a charting program's time settings 
	/// from 00:00 - 24:00 will return a bar per trading week.
	/// </summary>
	public partial class WeekBarsType : BarsType
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static WeekBarsType()
		{
			registered = BarsType.Register(new WeekBarsType());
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
			int weeks = bars.Period.Value;
			DateTime barTime = TimeToBarTime(time, bars.Count == 0 ? time.Date.AddDays(-DayOfMajority(time)) : bars.GetTime(0).AddDays(1 - 7 * weeks), weeks).AddDays(7 * weeks - 1);
			if (bars.Count == 0 || bars.GetTime(bars.Count - 1) != barTime)
				AddBar(bars, open, high, low, close, barTime, volume, isRealtime);
			else
				UpdateBar(bars, open, high, low, close, barTime, volume, isRealtime);
		}
		
		/// <summary>
		/// Gets the specific type of underlying bar data needed to build this type
		/// Used for determining when data recalculation is necessary.
		/// </summary>
		public override PeriodType BuiltFrom
		{
			get { return PeriodType.Day; }
		}
		
		/// <summary>
		/// Gets the date to display in the chart data box
		/// </summary>
		/// <param name="time">Time of bar</param>
		/// <returns></returns>
		public override string ChartDataBoxDate(DateTime time)
		{
			return time.ToString("yyyy-MM-dd");
		}
		
		/// <summary>
		/// Gets the label to display on the chart
		/// </summary>
		/// <param name="chartPanel">Chart panel attached to the instance</param>
		/// <param name="time">Current time of bar</param>
		/// <returns></returns>
		public override string ChartLabel(ChartControl chartControl, DateTime time)
		{
			return time.ToString("MMM d");
		}
		
		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new WeekBarsType();
		}

		/// <summary>
		/// Gets the number of calendar days back a particular instance will support.
		/// </summary>
		public override int DaysBack
		{
			get
			{ return 1825; }
		}
		
		/// <summary>
		/// Gets the default value for BarsPeriod.Value of common bar intervals for the instance.
		/// </summary>
		public override int DefaultValue
		{
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// Gets the display name.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// Week
				return Custom.Resource.NinjaScriptWeek;
			}
		}
		
		/// <summary>
		/// Returns the day within a week that a particular time resides most in
		/// Used to handle bar start times that may start during overnight hours, etc
		/// </summary>
		/// <param name="time"></param>
		/// <returns></returns>
		private int DayOfMajority(DateTime time)
		{
			return (int)time.DayOfWeek;
		}
		
		/// <summary>
		/// Gets a value indicating whether this instance is intraday.
		/// </summary>
		public override bool IsIntraday
		{
			get {return false;}
		}
		/// <summary>
		/// Gets a value indicating whether this instance is time based.
		/// </summary>
		public override bool IsTimeBased
		{
			get {return true;}
		}

		/// <summary>
		/// Gets the maximum number of calendar days back a particular instance maintains in memory.
		/// </summary>
		public override int MaxLookBackDays 
		{ 
			get {return 36500; }
		}

		/// <summary>
		/// Gets the maximum allowable value for common bar intervals for the instance.
		/// </summary>
		public override int MaxValue
		{
			get
			{
				return 52;
			}
		}

		public override double GetPercentComplete(Bars bars, DateTime now)
		{
			if (bars.Count == 0)
				return 0;
			return Math.Min(1, Math.Max(0, 1 - (bars.GetTime(bars.Count - 1).AddDays(1) - now).TotalDays / (7 * bars.Period.Value)));
		}
		
		/// <summary>
		/// Gets the sort order.
		/// </summary>
		/// <value>The sort order.</value>
		public override int SortOrder 
		{
			get {return 8;}
		}
		
		/// <summary>
		/// Given a point in time and period of 'week' data, returns the time that the bar that represents the specified point in time would start
		/// </summary>
		/// <param name="time"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		protected override DateTime TimeToBarTime(DateTime time, DateTime periodStart, int periodValue)
		{
			return periodStart.AddDays((time.Date - periodStart).Days / (7 * periodValue) * 7 * periodValue);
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
