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
	/// The average true range (ATR) is a measure of volatility.
	/// </summary>
	[Description("The average true range (ATR) is a measure of volatility.")]
	public class ATR : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "ATR"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Wilder's smoothing of the true range: the average of the bars there are up to Period, then
			// each bar moves it by 1 / Period of the difference.
			double trueRange = CurrentBar == 0 ? High[0] - Low[0] : Math.Max(High[0], Close[1]) - Math.Min(Low[0], Close[1]);
			Value.Set(CurrentBar == 0 ? trueRange : Value[1] + (trueRange - Value[1]) / Math.Min(Period, CurrentBar + 1));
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
