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
	/// Plots the open, high and low values of the current session.
	/// </summary>
	[Description("Plots the open, high and low values of the current session.")]
	public class CurrentDayOHL : Indicator
	{
		#region Variables
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, PlotStyle.Square, "CurrentOpen"));
			Add(new Plot(Color.Green, PlotStyle.Square, "CurrentHigh"));
			Add(new Plot(Color.Red, PlotStyle.Square, "CurrentLow"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The first bar of each calendar day starts the session.
			bool first = CurrentBar == 0 || Time[0].Date != Time[1].Date;
			Values[0].Set(first ? Open[0] : Values[0][1]);
			Values[1].Set(first ? High[0] : Math.Max(High[0], Values[1][1]));
			Values[2].Set(first ? Low[0] : Math.Min(Low[0], Values[2][1]));
		}

		#region Properties
		#endregion
	}
}
