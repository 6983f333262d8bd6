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
	/// The WMA (Weighted Moving Average) is a moving average indicator that places a higher weighting on recent price data than on older data.
	/// </summary>
	[Description("The WMA (Weighted Moving Average) is a moving average indicator that places a higher weighting on recent price data than on older data.")]
	public class WMA : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "WMA"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Weights n for the current bar down to 1 for the oldest of the n bars.
			int n = Math.Min(Period, CurrentBar + 1);
			double sum = 0;
			for (int i = 0; i < n; i++)
				sum += (n - i) * Input[i];
			Value.Set(sum / (n * (n + 1) / 2.0));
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
