#region Using declarations
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
#endregion

// This namespace holds chart styles in this folder and is required. Do not change it.
namespace NinjaTrader.Gui.Chart
{
	/// <summary>
	/// Open, High, Low, Close.
	/// </summary>
	[Description("OHLC.")]
	public partial class OhlcStyle : ChartStyle
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static OhlcStyle()
		{ registered = ChartStyle.Register(new OhlcStyle()); }
		
		///<summary>
		/// Clones this instance.
		///</summary>
		///<returns></returns>
		public override object Clone()
		{
			return new OhlcStyle();
		}		
		
		/// <summary>
		/// Gets the display name.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// OHLC
				return Custom.Resource.NinjaScriptOHLC;
			}
		}

		/// <summary>
		/// Return the width of the bar, relative to the barWidth value
		/// passed in. This will be used to set the clipping rectangle
		///  when painting bars wider than barWidth.
		/// </summary>
		/// <param name="barWidth">The width of bars, determined by
		/// the number of visible bars and the width of the panel.</param>
		/// <returns></returns>
		public override int GetBarPaintWidth(int barWidth)
		{
			return barWidth / 2 * 2 + 1;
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
			int x = chartControl.GetXByBarIdx(idx), w = chartControl.BarWidth / 2;
			int open = ChartControl.GetYByValue(bounds, min, max, bars.GetOpen(idx));
			int close = ChartControl.GetYByValue(bounds, min, max, bars.GetClose(idx));
			using (Pen pen = new Pen(bars.GetClose(idx) >= bars.GetOpen(idx) ? UpColor : DownColor, Pen.Width))
			{
				graphics.DrawLine(pen, x, ChartControl.GetYByValue(bounds, min, max, bars.GetHigh(idx)), x, ChartControl.GetYByValue(bounds, min, max, bars.GetLow(idx)));
				graphics.DrawLine(pen, x - w, open, x, open);
				graphics.DrawLine(pen, x, close, x + w, close);
			}
		}
		#endregion
	}
}
