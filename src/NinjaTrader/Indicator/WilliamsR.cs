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
	/// Williams %R is a momentum indicator that is designed to identify overbought and oversold areas in a nonbounded market.
	/// </summary>
	[Description("Williams %R is a momentum indicator that is designed to identify overbought and oversold areas in a nonbounded market.")]
	public class WilliamsR : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Blue, "Williams %R"));
			Add(new Line(Color.DarkGray, -20, "Upper"));
			Add(new Line(Color.DarkGray, -80, "Lower"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			double high = MAX(High, Period)[0], range = high - MIN(Low, Period)[0];
			Value.Set(range == 0 ? 0 : -100 * (high - Close[0]) / range);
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
