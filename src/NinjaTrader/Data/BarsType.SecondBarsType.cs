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
	/// A second is the smallest unit of trading measurement we can expect to chart on a consistent basis.
	/// Second intervals may be created by a charting program combining multiple transactions taking place 
	/// within a second or by capturing trades in a precise interval of one second.
	/// </summary>
	public partial class SecondBarsType : BarsType
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static SecondBarsType()
		{
			registered = BarsType.Register(new SecondBarsType());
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
			DateTime barTime = TimeToBarTime(time, time.Date, bars.Period.Value).AddSeconds(bars.Period.Value);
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
			return new SecondBarsType();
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
				return 30;
			}
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// Seconds
				return Custom.Resource.NinjaScriptSeconds;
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
			get {return true;}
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
				return 3600;
			}
		}
		
		public override double GetPercentComplete(Bars bars, DateTime now)
		{
			if (bars.Count == 0)
				return 0;
			return Math.Min(1, Math.Max(0, 1 - (bars.GetTime(bars.Count - 1) - now).TotalSeconds / bars.Period.Value));
		}
		
		/// <summary>
		/// Gets the sort order.
		/// </summary>
		/// <value>The sort order.</value>
		public override int SortOrder 
		{
			get {return 5;}
		}
		
		/// <summary>
		/// Given a point in time and period of second data, returns the time that the bar that represents the specified point in time would start
		/// </summary>
		/// <param name="time"></param>
		/// <param name="period"></param>
		/// <returns></returns>
		protected override DateTime TimeToBarTime(DateTime time, DateTime periodStart, int periodValue)
		{
			long period = TimeSpan.FromSeconds(periodValue).Ticks;
			return periodStart.AddTicks(((time - periodStart).Ticks + period - 1) / period * period - period);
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
