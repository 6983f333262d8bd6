/*
 * Level-color painter on FootprintPainterBase that keeps a private brush array for per-level
 * fills. GetLevelWidth returns zero for every level, and PaintSeries shades a cell by its volume.
 */
namespace Footprint.LevelPainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class LevelBrushPainter : FootprintPainterBase
	{
		private SolidBrush[] brushes;

		internal LevelBrushPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Center, width)
		{
			brushes = CreateBrushes(255, ind.BaseVolumeColor);
		}

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}

		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int rowHeight)
		{
			Brush text = LabelBrush;
			graphics.FillRectangle(SelectBrush(level.ComputeTotal(), period.MaxLevel, brushes, brushes, ref text), bounds);
			graphics.DrawString(level.ComputeTotal().ToString(), LabelFont, text, bounds, TextFormat);
		}
	}
}
