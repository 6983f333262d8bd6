/*
 * Text-label painter built on FootprintPainterBase that keeps its own brush and format string for
 * drawing numbers. It reports zero width for every level, and its PaintSeries override draws
 * a cell's delta.
 */
namespace Footprint.LabelPainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class LabelPainter : FootprintPainterBase
	{
		private Brush formatBrush;
		private string fmt;

		internal LabelPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Center, width)
		{
			formatBrush = Brushes.Black;
			fmt = "+0;-0;0";
		}

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}

		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int rowHeight)
		{
			graphics.DrawString((level.BuyVolume - level.SellVolume).ToString(fmt), LabelFont, formatBrush, bounds, TextFormat);
			graphics.DrawRectangle(SeparatorPen, bounds);
		}
	}
}
