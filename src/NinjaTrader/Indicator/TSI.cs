/*
 * Declares a true strength index indicator with two periods, a fast one of 5 bars and a slow one
 * of 22 bars. It has four series fields, ema1 to ema4, for its averaged values. Initialize runs
 * once before bar data loads, and OnBarUpdate runs on each incoming tick.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Data;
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
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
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
