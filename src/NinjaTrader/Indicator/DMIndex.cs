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
	/// The Dynamic Momentum Index is a variable term RSI.
	/// </summary>
	[Description("The Dynamic Momentum Index is a variable term RSI.")]
	public class DMIndex : Indicator
	{
		#region Variables
		private int smooth = 3;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "DMIndex"));
			Add(new Line(Color.DarkViolet, 70, "Upper"));
			Add(new Line(Color.DarkViolet, 30, "Lower"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The RSI's period is 14 over the volatility (the standard deviation over 5 bars against its
			// average over 10), within 5 to 30; without deviation, 30.
			double deviation = StdDev(5)[0];
			int period = deviation == 0 ? 30 : (int)Math.Max(5, Math.Min(30, 14 * SMA(StdDev(5), 10)[0] / deviation));
			Value.Set(RSI(Input, period, Smooth)[0]);
		}

		#region Properties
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
