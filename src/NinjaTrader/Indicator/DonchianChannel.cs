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
	/// The Donchian Channel indicator plots the highest high and lowest low over a period of time and their mean.
	/// </summary>
	[Description("The Donchian Channel indicator plots the highest high and lowest low over a period of time and their mean.")]
	public class DonchianChannel : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "Mean"));
			Add(new Plot(Color.Blue, "Upper"));
			Add(new Plot(Color.Blue, "Lower"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			double upper = MAX(High, Period)[0];
			double lower = MIN(Low, Period)[0];
			Values[0].Set((upper + lower) / 2);
			Values[1].Set(upper);
			Values[2].Set(lower);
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
