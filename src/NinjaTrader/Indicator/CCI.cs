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
	/// The Commodity Channel Index (CCI) measures the variation of a security's price from its statistical mean.
	/// </summary>
	[Description("The Commodity Channel Index (CCI) measures the variation of a security's price from its statistical mean.")]
	public class CCI : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "CCI"));
			Add(new Line(Color.DarkGray, 200, "Level 2"));
			Add(new Line(Color.DarkGray, 100, "Level 1"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
			Add(new Line(Color.DarkGray, -100, "Level -1"));
			Add(new Line(Color.DarkGray, -200, "Level -2"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The typical price against its average, over 0.015 times its mean deviation.
			double mean = SMA(Typical, Period)[0];
			double deviation = 0;
			for (int i = 0; i < Math.Min(Period, CurrentBar + 1); i++)
				deviation += Math.Abs(Typical[i] - mean);
			deviation /= Math.Min(Period, CurrentBar + 1);
			Value.Set(deviation == 0 ? 0 : (Typical[0] - mean) / (0.015 * deviation));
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
