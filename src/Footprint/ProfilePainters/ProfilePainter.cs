/*
 * Profile painter on FootprintPainterBase that keeps its own profile brush array, outline pen,
 * fill brush and text brush. GetLevelWidth returns zero for every level, and PaintSeries fills a
 * high volume cell (half the bar's largest row or more) dark and a low volume cell pale.
 */
namespace Footprint.ProfilePainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class ProfilePainter : FootprintPainterBase
	{
		private SolidBrush[] profileBrushes;
		private Pen outlinePen;
		private Brush fillBrush;
		private Brush textBrush;

		internal ProfilePainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Center, width)
		{
			profileBrushes = CreateBrushes(255, ind.BaseVolumeColor);
			outlinePen = new Pen(ind.FrameColor);
			fillBrush = profileBrushes[profileBrushes.Length - 1];
			textBrush = Brushes.White;
		}

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}

		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int rowHeight)
		{
			bool high = 2 * level.ComputeTotal() >= period.MaxLevel;
			graphics.FillRectangle(high ? fillBrush : profileBrushes[0], bounds);
			graphics.DrawString(level.ComputeTotal().ToString(), LabelFont, high ? textBrush : LabelBrush, bounds, TextFormat);
			graphics.DrawRectangle(outlinePen, bounds);
		}
	}
}
