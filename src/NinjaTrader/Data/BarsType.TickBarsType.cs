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
	/// Tick bars
	/// A tick represents a single transaction that takes place between a buyer and a seller.  A tick bar will print after there has been a certain
	/// number of transactions.  Therefore one trading instrument may trade more quickly than another instrument and thus print a tick bar faster than
	/// the other.
	/// </summary>
	public partial class TickBarsType : BarsType
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static TickBarsType()
		{
			registered = BarsType.Register(new TickBarsType());
		}
		
		/// <summary>
		/// Add an tick bar to the supplied collection
		/// </summary>
		/// <param name="bars">Collection to add bar to</param>
		/// <param name="price">Price of tick</param>
		/// <param name="time">Time value of bar</param>
		/// <param name="volume">Volume of tick</param>
		/// <param name="isRealtime"></param>
		public override void Add(Bars bars, double open, double high, double low, double close, DateTime time, int volume, bool isRealtime)
		{
			if (bars.Count == 0 || bars.TickCount >= bars.Period.Value)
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
			return new TickBarsType();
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
				return 100;
			}
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// Ticks
				return Custom.Resource.NinjaScriptTicks;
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
				return 100000;
			}
		}
		
		public override double GetPercentComplete(Bars bars, DateTime now) { return bars.Count == 0 ? 0 : (double)bars.TickCount / bars.Period.Value; }
		
		/// <summary>
		/// Gets the sort order.
		/// </summary>
		/// <value>The sort order.</value>
		public override int SortOrder 
		{
			get {return 1;}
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
