#region Using declarations
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
#endregion

// This namespace holds chart styles in this folder and is required. Do not change it.
namespace NinjaTrader.Gui.Chart
{
	[Description("Candlestick Chart.")]
	public partial class CandleStyle : ChartStyle
	{
		/// <summary>
		/// Registers this instance.
		/// </summary>
		static CandleStyle()
		{ registered = ChartStyle.Register(new CandleStyle()); }
		
		///<summary>
		/// Clones this instance.
		///</summary>
		///<returns></returns>
		public override object Clone()
		{
			return new CandleStyle();
		}
		
		/// <summary>
		/// Gets the display name.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// Candles
				return Custom.Resource.NinjaScriptCandle;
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
			int x = chartControl.GetXByBarIdx(idx), w = chartControl.BarWidth;
			int open = ChartControl.GetYByValue(bounds, min, max, bars.GetOpen(idx));
			int close = ChartControl.GetYByValue(bounds, min, max, bars.GetClose(idx));
			graphics.DrawLine(Pen, x, ChartControl.GetYByValue(bounds, min, max, bars.GetHigh(idx)), x, ChartControl.GetYByValue(bounds, min, max, bars.GetLow(idx)));
			using (SolidBrush brush = new SolidBrush(bars.GetClose(idx) >= bars.GetOpen(idx) ? UpColor : DownColor))
				graphics.FillRectangle(brush, x - w / 2, Math.Min(open, close), w, Math.Abs(open - close));
			graphics.DrawRectangle(Pen, x - w / 2, Math.Min(open, close), w - 1, Math.Abs(open - close));
		}
		#endregion
	}
}
