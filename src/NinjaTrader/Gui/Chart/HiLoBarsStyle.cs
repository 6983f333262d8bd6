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
	/// Hi Lo.
	/// </summary>
	[Description("The High and Low for each period is drawn as a vertical line.")]
	public partial class HiLoBarsStyle : ChartStyle
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static HiLoBarsStyle()
		{ registered = ChartStyle.Register(new HiLoBarsStyle()); }
		
		///<summary>
		/// Clones this instance.
		///</summary>
		///<returns></returns>
		public override object Clone()
		{
			return new HiLoBarsStyle();
		}

		/// <summary>
		/// Gets the display name.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// Hi Lo
				return Custom.Resource.NinjaScriptHiLoBars;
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
			return (int)Math.Ceiling(Pen.Width);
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
			int x = chartControl.GetXByBarIdx(idx), high = ChartControl.GetYByValue(bounds, min, max, bars.GetHigh(idx));
			graphics.DrawLine(Pen, x, high, x, Math.Max(high + 1, ChartControl.GetYByValue(bounds, min, max, bars.GetLow(idx))));
		}
		#endregion
	}
}
