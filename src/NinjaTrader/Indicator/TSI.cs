/*
 * Declares a true strength index indicator with two periods, a fast one of 5 bars and a slow one
 * of 22 bars. It has four series fields, ema1 to ema4, for its averaged values. Initialize runs
 * once before bar data loads, and OnBarUpdate runs on each incoming tick.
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
	/// The True Strength Index is a momentum-based indicator, developed by William Blau. Designed to determine both trend and overbought/oversold conditions, the TSI is applicable to intraday time frames as well as long term trading.
	/// </summary>
	[Description("The TSI (True Strength Index) is a momentum-based indicator, developed by William Blau. Designed to determine both trend and overbought/oversold conditions, the TSI is applicable to intraday time frames as well as long term trading.")]
	public class TSI : Indicator
	{
		#region Variables
			// Wizard generated variables
			private int saFast = 5; // Default setting for Fast
			private int saSlow = 22; // Default setting for Slow
			// User defined variables (add any user defined variables below)
			DataSeries ema1;
			DataSeries ema2;
			DataSeries ema3;
			DataSeries ema4;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "TSI"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
			ema1 = new DataSeries(this);
			ema2 = new DataSeries(this);
			ema3 = new DataSeries(this);
			ema4 = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The momentum (zero on the first bar) and its size, each smoothed by the slow EMA and then
			// the fast one; each EMA starts at its first value.
			bool first = CurrentBar == 0;
			double slow = 2.0 / (1 + Slow), fast = 2.0 / (1 + Fast), m = first ? 0 : Input[0] - Input[1];
			ema1.Set(first ? m : slow * m + (1 - slow) * ema1[1]);
			ema2.Set(first ? ema1[0] : fast * ema1[0] + (1 - fast) * ema2[1]);
			ema3.Set(first ? Math.Abs(m) : slow * Math.Abs(m) + (1 - slow) * ema3[1]);
			ema4.Set(first ? ema3[0] : fast * ema3[0] + (1 - fast) * ema4[1]);
			Value.Set(ema4[0] == 0 ? 0 : 100 * ema2[0] / ema4[0]);
		}

		#region Properties
		[Description("Number of bars for fast EMA")]
		[Category("Parameters")]
		public int Fast
		{
			get { return saFast; }
			// Clamped to at least 1, so setting 0 stores 1.
			set { saFast = Math.Max(1, value); }
		}

		[Description("Number of bars for slow EMA")]
		[Category("Parameters")]
		public int Slow
		{
			get { return saSlow; }
			// Clamped to at least 1 on its own. The setter does not compare the value with Fast,
			// so Fast 30 and Slow 10 are both stored as given.
			set { saSlow = Math.Max(1, value); }
		}
		#endregion
	}
}
