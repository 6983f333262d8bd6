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
	/// The Stochastic Oscillator is made up of two lines that oscillate between a vertical scale of 0 to 100. The %K is the main line and the %D line is a moving average of the %K.
	/// </summary>
	[Description("The Stochastic Oscillator is made up of two lines that oscillate between a vertical scale of 0 to 100. The %K is the main line and the %D line is a moving average of the %K.")]
	public class Stochastics : Indicator
	{
		#region Variables
		private DataSeries fastK;
		private int periodD = 7;
		private int periodK = 14;
		private int smooth = 3;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			fastK = new DataSeries(this);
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
			// Fast %K over periodK bars (50 where high and low meet); %K its average over smooth bars, %D that of %K over periodD.
			double lowest = MIN(Low, PeriodK)[0], highest = MAX(High, PeriodK)[0];
			fastK.Set(highest > lowest ? 100 * (Close[0] - lowest) / (highest - lowest) : 50);
			Values[1].Set(SMA(fastK, Smooth)[0]);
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
