/*
 * Single-color painter on FootprintPainterBase that keeps one solid fill brush and a text brush.
 * It reports zero width for each level, and its PaintSeries override paints a cell's bid x ask
 * numbers.
 */
namespace Footprint.BrushPainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class SolidBrushPainter : FootprintPainterBase
	{
		private SolidBrush solidBrush;
		private Brush textBrush;

		internal SolidBrushPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Center, width)
		{
			solidBrush = new SolidBrush(Color.White);
			textBrush = Brushes.Black;
		}

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}

		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int rowHeight)
		{
			graphics.FillRectangle(solidBrush, bounds);
			graphics.DrawString(level.SellVolume + " x " + level.BuyVolume, LabelFont, textBrush, bounds, TextFormat);
			graphics.DrawRectangle(SeparatorPen, bounds);
		}
	}
}
