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
	/// The Stochastic Oscillator is made up of two lines that oscillate between a vertical scale of 0 to 100. This is the fast version, without smoothing of %K.
	/// </summary>
	[Description("The Stochastic Oscillator is made up of two lines that oscillate between a vertical scale of 0 to 100. This is the fast version, without smoothing of %K.")]
	public class StochasticsFast : Indicator
	{
		#region Variables
		private int periodD = 3;
		private int periodK = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "D"));
			Add(new Plot(Color.Orange, "K"));
			Add(new Line(Color.DarkViolet, 20, "Lower"));
			Add(new Line(Color.YellowGreen, 80, "Upper"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// %K: where the close stands in the range of periodK bars (50 where high and low meet); %D its average over periodD bars.
			double lowest = MIN(Low, PeriodK)[0], highest = MAX(High, PeriodK)[0];
			Values[1].Set(highest > lowest ? 100 * (Close[0] - lowest) / (highest - lowest) : 50);
			Values[0].Set(SMA(Values[1], PeriodD)[0]);
		}

		#region Properties
		[Description("Period d")]
		[Category("Parameters")]
		public int PeriodD
		{
			get { return periodD; }
			set { periodD = Math.Max(1, value); }
		}
		[Description("Period k")]
		[Category("Parameters")]
		public int PeriodK
		{
			get { return periodK; }
			set { periodK = Math.Max(1, value); }
		}
		#endregion
	}
}
