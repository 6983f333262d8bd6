#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The Ultimate Oscillator is the weighted sum of three oscillators of different time periods.
	/// </summary>
	[Description("The Ultimate Oscillator is the weighted sum of three oscillators of different time periods.")]
	public class UltimateOscillator : Indicator
	{
		#region Variables
		private int fast = 7;
		private int intermediate = 14;
		private int slow = 28;
		private DataSeries buyingPressure;
		private DataSeries trueRange;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "UltimateOscillator"));
			Add(new Line(Color.DarkGray, 30, "Lower"));
			Add(new Line(Color.DarkGray, 70, "Upper"));
			buyingPressure = new DataSeries(this);
			trueRange = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Buying pressure and true range against the prior close; the three averages weigh 4, 2 and 1.
			double priorClose = CurrentBar == 0 ? Close[0] : Close[1];
			buyingPressure.Set(Close[0] - Math.Min(Low[0], priorClose));
			trueRange.Set(Math.Max(High[0], priorClose) - Math.Min(Low[0], priorClose));
			Value.Set(100 * (4 * Average(Fast) + 2 * Average(Intermediate) + Average(Slow)) / 7);
		}

		private double Average(int period)
		{
			double range = SUM(trueRange, period)[0];
			return range == 0 ? 0 : SUM(buyingPressure, period)[0] / range;
		}

		#region Properties
		[Description("Fast")]
		[Category("Parameters")]
		public int Fast
		{
			get { return fast; }
			set { fast = Math.Max(1, value); }
		}
		[Description("Intermediate")]
		[Category("Parameters")]
		public int Intermediate
		{
			get { return intermediate; }
			set { intermediate = Math.Max(1, value); }
		}
		[Description("Slow")]
		[Category("Parameters")]
		public int Slow
		{
			get { return slow; }
			set { slow = Math.Max(1, value); }
		}
		#endregion
	}
}
