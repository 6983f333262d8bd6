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
	/// The TMA (Triangular Moving Average) is a weighted moving average, weighting the middle of the period most.
	/// </summary>
	[Description("The TMA (Triangular Moving Average) is a weighted moving average, weighting the middle of the period most.")]
	public class TMA : Indicator
	{
		#region Variables
		private int period = 15;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "TMA"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// An SMA of an SMA, whose periods together span Period bars.
			Value.Set(SMA(SMA(Input, Period / 2 + 1), (Period + 1) / 2)[0]);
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
