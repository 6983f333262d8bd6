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
			Add(new Plot(Color.Green, "VMA"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0)
			{
				Value.Set(Input[0]);
				return;
			}
			// The volatility index: the absolute Chande momentum over VolatilityPeriod changes, 0 to 1.
			double up = 0, down = 0;
			for (int i = 0; i < Math.Min(VolatilityPeriod, CurrentBar); i++)
			{
				up += Math.Max(0, Input[i] - Input[i + 1]);
				down += Math.Max(0, Input[i + 1] - Input[i]);
			}
			double k = 2.0 / (1 + Period) * (up + down == 0 ? 0 : Math.Abs(up - down) / (up + down));
			Value.Set(k * Input[0] + (1 - k) * Value[1]);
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
