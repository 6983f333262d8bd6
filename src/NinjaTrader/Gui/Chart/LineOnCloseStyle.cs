#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
#endregion

// This namespace holds chart styles in this folder and is required. Do not change it. 
namespace NinjaTrader.Gui.Chart
{
	/// <summary>
	/// Line Chart.
	/// </summary>
	[Description("LINE on close.")]
	public partial class LineOnCloseStyle : ChartStyle
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static LineOnCloseStyle()
		{ registered = ChartStyle.Register(new LineOnCloseStyle()); }
		
		///<summary>
		/// Clones this instance.
		///</summary>
		///<returns></returns>
		public override object Clone()
		{
			return new LineOnCloseStyle();
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// Line on Close
				return Custom.Resource.NinjaScriptLineOnClose;
			}
		}
		
		/// <summary>
		/// Return the width of the bar, relative to the barWidth value
		/// passed in.This will be used to set the clipping rectangle
		/// when painting bars wider than barWidth.
		/// </summary>
		/// <param name="barWidth">The width of bars, determined by the
		/// number of visible bars and the width of the panel.</param>
		/// <returns></returns>
		public override int GetBarPaintWidth(int barWidth)
		{
			return barWidth;
		}

		#region system generated
		/// <summary>
		/// Paint a bar on the chart.
		/// </summary>
		/// <param name="graphics">Graphics context to render to.</param>
		/// <param name="bars">Source bar collection to paint.</param>
		/// <param name="idx">Index of current bar.</param>
		/// <param name="bounds">Bounds to draw bar in.</param>
		/// <param name="max">Chart maximum.</param>
		/// <param name="min">Chart minimum.</param>
		public override void PaintBar(ChartControl chartControl, Graphics graphics, Bars bars, int idx, Rectangle bounds, double max, double min)
		{
			if (idx > 0)
				graphics.DrawLine(Pen, chartControl.GetXByBarIdx(idx - 1), ChartControl.GetYByValue(bounds, min, max, bars.GetClose(idx - 1)), chartControl.GetXByBarIdx(idx), ChartControl.GetYByValue(bounds, min, max, bars.GetClose(idx)));
		}
		#endregion
	}
}
