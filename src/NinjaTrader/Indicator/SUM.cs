/*
 * Declares a running-sum indicator whose only setting is the number of recent bars to add up, 14
 * by default. Initialize and OnBarUpdate are the platform hooks, called once before data loads and
 * then on each tick.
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
	/// The Sum shows the summation of the last n bars ( n bars is defined by the period).
	/// </summary>
	[Description("The Sum shows the summation of the last n data points.")]
	public class SUM : Indicator
	{
		#region Variables
			// Wizard generated variables
			private int saPeriod = 14; // Default setting for Period
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "Sum"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			double sum = 0;
			for (int i = 0; i < Math.Min(Period, CurrentBar + 1); i++)
				sum += Input[i];
			Value.Set(sum);
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return saPeriod; }
			// Math.Max keeps the period at 1 or more, so a window of zero bars cannot be stored.
			set { saPeriod = Math.Max(1, value); }
		}
		#endregion
	}
}
