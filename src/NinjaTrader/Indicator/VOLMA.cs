/*
 * Declares a volume moving average indicator, described as an exponential average of each bar's
 * volume, with a single period setting of 14 by default. The platform calls Initialize once and
 * OnBarUpdate on each tick.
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
	/// The VOLMA (Volume Moving Average) plots an exponential Moving Average (EMA) of volume.
	/// </summary>
	[Description("The VOLMA (Volume Moving Average) plots an exponential moving average (EMA) of volume.")]
	public class VOLMA : Indicator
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
			Add(new Plot(Color.Orange, "VOLMA"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			Value.Set(EMA(Volume, Period)[0]);
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return saPeriod; }
			// Any value below 1 is stored as 1, so setting -2 gives a period of 1.
			set { saPeriod = Math.Max(1, value); }
		}
		#endregion
	}
}
