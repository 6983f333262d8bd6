#region Using declarations
using System;
using System.Collections.Generic;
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
	/// Plots a horizontal histogram of volume by price of the last bars, at the left of the chart.
	/// </summary>
	[Description("Plots a horizontal histogram of volume by price of the last bars, at the left of the chart.")]
	public class VolumeZones : Indicator
	{
		#region Variables
		private int barCount = 10;
		private int barSpacing = 1;
		private int transparency = 80;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		}

		/// <summary>
		/// Paints the volume of the last BarCount bars at their closes, up where a bar closed at or above its open.
		/// </summary>
		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			Dictionary<long, double[]> rows = new Dictionary<long, double[]>();
			for (int i = 0; i < Math.Min(BarCount, CurrentBar + 1); i++)
				VolumeProfile.AddVolume(rows, Close[i], TickSize, Close[i] >= Open[i], Volume[i]);
			VolumeProfile.Paint(graphics, bounds, min, max, rows, TickSize, BarSpacing, Transparency);
		}

		#region Properties
		[Description("Bar count")]
		[Category("Parameters")]
		public int BarCount
		{
			get { return barCount; }
			set { barCount = Math.Max(1, value); }
		}
		[Description("Bar spacing")]
		[Category("Parameters")]
		public int BarSpacing
		{
			get { return barSpacing; }
			set { barSpacing = Math.Max(1, value); }
		}
		[Description("Transparency")]
		[Category("Parameters")]
		public int Transparency
		{
			get { return transparency; }
			set { transparency = Math.Max(0, Math.Min(100, value)); }
		}
		#endregion
	}
}
