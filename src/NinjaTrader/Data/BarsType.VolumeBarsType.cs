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
	/// Volume bars
	/// Volume bars bundle multiple bars into a single bar anytime the consecutive bars have a total of volume equal to or greater than 
	/// the specified number.  Once the volume amounts have reached the specified number will a new volume bar appear.
	/// </summary>
	public partial class VolumeBarsType : BarsType
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static VolumeBarsType()
		{
			registered = BarsType.Register(new VolumeBarsType());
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
			do
			{
				bool full = bars.Count == 0 || bars.GetVolume(bars.Count - 1) >= bars.Period.Value;
				int part = Math.Min(volume, full ? bars.Period.Value : bars.Period.Value - (int)bars.GetVolume(bars.Count - 1));
				if (full)
					AddBar(bars, open, high, low, close, time, part, isRealtime);
				else
					UpdateBar(bars, open, high, low, close, time, part, isRealtime);
				volume -= part;
			}
			while (volume > 0 && bars.Period.Value > 0);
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
			return new VolumeBarsType();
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
				return 1000;
			}
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// Volume Bars
				return Custom.Resource.NinjaScriptVolumeBars;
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
				return 1000000;
			}
		}
		
		public override double GetPercentComplete(Bars bars, DateTime now) { return bars.Count == 0 ? 0 : bars.GetVolume(bars.Count - 1) / bars.Period.Value; }
		
		/// <summary>
		/// Gets the sort order.
		/// </summary>
		/// <value>The sort order.</value>
		public override int SortOrder 
		{
			get {return 2;}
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
