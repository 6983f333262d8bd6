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
	/// The RIND (Range Indicator) compares the intraday range to the interday range.
	/// </summary>
	[Description("The RIND (Range Indicator) compares the intraday range to the interday range.")]
	public class RIND : Indicator
	{
		#region Variables
		private DataSeries ratio;
		private DataSeries stoch;
		private int periodQ = 3;
		private int smooth = 10;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			ratio = new DataSeries(this);
			stoch = new DataSeries(this);
			Add(new Plot(Color.Blue, "RIND"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The true range, over the close's rise when the close rose; its stochastic over periodQ bars, smoothed.
			double prior = CurrentBar == 0 ? Close[0] : Close[1];
			double trueRange = Math.Max(High[0], prior) - Math.Min(Low[0], prior);
			ratio.Set(Close[0] > prior ? trueRange / (Close[0] - prior) : trueRange);
			double lowest = MIN(ratio, PeriodQ)[0], highest = MAX(ratio, PeriodQ)[0];
			stoch.Set(highest > lowest ? (ratio[0] - lowest) / (highest - lowest) * 100 : 0);
			Value.Set(EMA(stoch, Smooth)[0]);
		}

		#region Properties
		[Description("Period q")]
		[Category("Parameters")]
		public int PeriodQ
		{
			get { return periodQ; }
			set { periodQ = Math.Max(1, value); }
		}
		[Description("Number of bars for smoothing")]
		[Category("Parameters")]
		public int Smooth
		{
			get { return smooth; }
			set { smooth = Math.Max(1, value); }
		}
		#endregion
	}
}
