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
	/// Standard Deviation is a statistical measure of volatility.
	/// </summary>
	[Description("Standard Deviation is a statistical measure of volatility.")]
	public class StdDev : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "StdDev"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The population standard deviation over the bars there are, up to Period.
			int n = Math.Min(Period, CurrentBar + 1);
			double avg = SMA(Input, Period)[0];
			double sum = 0;
			for (int i = 0; i < n; i++)
				sum += (Input[i] - avg) * (Input[i] - avg);
			Value.Set(Math.Sqrt(sum / n));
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
