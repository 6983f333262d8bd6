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
	/// The TSF (Time Series Forecast) calculates probable future values for the price by fitting a linear regression line over a given number of price bars and following that line forward into the future.
	/// </summary>
	[Description("The TSF (Time Series Forecast) calculates probable future values for the price by fitting a linear regression line over a given number of price bars and following that line forward into the future.")]
	public class TSF : Indicator
	{
		#region Variables
		private int forecast = 3;
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "TSF"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The regression line passes through the mean halfway along its n bars, so its slope is
			// (LinReg - SMA) / ((n - 1) / 2); followed Forecast bars past the current bar.
			int n = Math.Min(Period, CurrentBar + 1);
			double linReg = LinReg(Period)[0];
			Value.Set(n == 1 ? linReg : linReg + (linReg - SMA(Period)[0]) * 2 * Forecast / (n - 1));
		}

		#region Properties
		[Description("Forecast")]
		[Category("Parameters")]
		public int Forecast
		{
			get { return forecast; }
			set { forecast = Math.Max(1, value); }
		}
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
