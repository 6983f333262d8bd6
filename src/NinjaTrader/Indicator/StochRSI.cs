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
	/// The StochRSI is an oscillator similar in computation to the stochastic measure, except instead of price values as input, the StochRSI uses RSI values.
	/// </summary>
	[Description("The StochRSI is an oscillator similar in computation to the stochastic measure, except instead of price values as input, the StochRSI uses RSI values.")]
	public class StochRSI : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "StochRSI"));
			Add(new Line(Color.DarkViolet, 0.2, "Lower"));
			Add(new Line(Color.YellowGreen, 0.8, "Upper"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Where the RSI stands in its range over period bars (0.5 where its high and low meet).
			RSI rsi = RSI(Input, Period, 1);
			double lowest = MIN(rsi, Period)[0], highest = MAX(rsi, Period)[0];
			Value.Set(highest > lowest ? (rsi[0] - lowest) / (highest - lowest) : 0.5);
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return period; }
			set { period = Math.Max(1, value); }
		}
		#endregion
	}
}
