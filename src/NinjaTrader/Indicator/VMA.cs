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
	/// The VMA (Variable Moving Average) is an exponential moving average that adjusts its smoothing to the volatility of the data series.
	/// </summary>
	[Description("The VMA (Variable Moving Average) is an exponential moving average that adjusts its smoothing to the volatility of the data series.")]
	public class VMA : Indicator
	{
		#region Variables
		private int period = 9;
		private int volatilityPeriod = 9;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return period; }
			set { period = Math.Max(1, value); }
		}
		[Description("Volatility period")]
		[Category("Parameters")]
		public int VolatilityPeriod
		{
			get { return volatilityPeriod; }
			set { volatilityPeriod = Math.Max(1, value); }
		}
		#endregion
	}
}
