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
	/// Variation of the VOL (Volume) indicator that colors the volume histogram different color depending if the current bar is up or down bar.
	/// </summary>
	[Description("Variation of the VOL (Volume) indicator that colors the volume histogram different color depending if the current bar is up or down bar.")]
	public class VolumeUpDown : Indicator
	{
		#region Variables
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(new Pen(Color.Green, 2), PlotStyle.Bar, "UpVolume"));
			Add(new Plot(new Pen(Color.Red, 2), PlotStyle.Bar, "DownVolume"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			int plot = Close[0] >= Open[0] ? 0 : 1;
			Values[plot].Set(Volume[0]);
			Values[1 - plot].Reset();
		}

		#region Properties
		#endregion
	}
}
