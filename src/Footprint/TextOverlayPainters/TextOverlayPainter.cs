/*
 * Text overlay painter on FootprintPainterBase that keeps its own brush and format string. Its
 * PaintSeries override writes a cell's delta as a percent of its volume.
 */
namespace Footprint.TextOverlayPainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class TextOverlayPainter : FootprintPainterBase
	{
		private Brush formatBrush;
		private string fmt;

		internal TextOverlayPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Center, width)
		{
			formatBrush = Brushes.Black;
			fmt = "+0'%';-0'%';0'%'";
		}

		/// <summary>
		/// The last parameter, named x, receives the value the base calls rowHeight.
		/// </summary>
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int x)
		{
			graphics.DrawString((100.0 * (level.BuyVolume - level.SellVolume) / level.ComputeTotal()).ToString(fmt), LabelFont, formatBrush, bounds, TextFormat);
			graphics.DrawRectangle(SeparatorPen, bounds);
		}
	}
}
