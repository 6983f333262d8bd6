/*
 * Declares a triple exponential moving average indicator with a default period of 14 and three
 * series fields, ema1 to ema3, for the stacked averages. The platform drives it through
 * Initialize, once before bar data, and OnBarUpdate on each tick.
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
	/// Triple exponential moving average (TEMA).
	/// </summary>
	[Description("Triple Exponential Moving Average")]
	[Gui.Design.DisplayName("TEMA (Triple Exponential Moving Average)")]
	public class TEMA : Indicator
	{
		#region Variables
			// Wizard generated variables
			private int period = 14; // Default setting for Period
			// User defined variables (add any user defined variables below)
			DataSeries ema1;
			DataSeries ema2;
			DataSeries ema3;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "TEMA"));
			Overlay = true;
			ema1 = new DataSeries(this);
			ema2 = new DataSeries(this);
			ema3 = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			ema1.Set(EMA(Period)[0]);
			ema2.Set(EMA(ema1, Period)[0]);
			ema3.Set(EMA(ema2, Period)[0]);
			Value.Set(3 * ema1[0] - 3 * ema2[0] + ema3[0]);
		}

		#region Properties
		[Description("Number of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return period; }
			// The setter raises any value under 1 to 1, so 0 becomes 1 and the period stays
			// positive.
			set { period = Math.Max(1, value); }
		}
		#endregion
	}
}
