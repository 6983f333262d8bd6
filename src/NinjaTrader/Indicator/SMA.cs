/*
 * Holds the period setting of a simple moving average indicator built on the NinjaTrader Indicator
 * base class. The platform calls Initialize once before bar data loads, then calls OnBarUpdate on
 * each incoming tick. The only state is the period, which starts at 14.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;
#endregion

namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The SMA (Simple Moving Average) is an indicator that shows the average value of a security's price over a period of time.
	/// </summary>
	[Description("The SMA (Simple Moving Average) is an indicator that shows the average value of a security's price over a period of time.")]
	public class SMA : Indicator
	{
		#region Variables
			// Wizard generated variables
			private int saPeriod = 14; // Default setting for Period
			// User defined variables (add any user defined variables below)
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "SMA"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			int n = Math.Min(Period, CurrentBar + 1);
			double sum = 0;
			for (int i = 0; i < n; i++)
				sum += Input[i];
			Value.Set(sum / n);
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return saPeriod; }
			// Values below one are raised to one, so setting 0 or -5 stores 1 and the period can
			// never be zero or negative.
			set { saPeriod = Math.Max(1, value); }
		}
		#endregion
	}
}
