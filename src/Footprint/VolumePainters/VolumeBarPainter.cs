/*
 * Volume-bar painter on FootprintPainterBase that overrides the width and series steps.
 * GetLevelWidth returns zero for every level whatever maxWidth is, and PaintSeries draws a bar as
 * long as the cell's volume is of the bar's largest row: its bid part, then its ask part.
 */
namespace Footprint.VolumePainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class VolumeBarPainter : FootprintPainterBase
	{

		internal VolumeBarPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Near, width)
		{
			LevelBrushes = new SolidBrush[] { new SolidBrush(ind.BaseDownColor), new SolidBrush(ind.BaseUpColor) };
		}
		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}

		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int rowHeight)
		{
			int bid = bounds.Width * level.SellVolume / period.MaxLevel;
			graphics.FillRectangle(LevelBrushes[0], bounds.X, bounds.Y + 1, bid, bounds.Height - 2);
			graphics.FillRectangle(LevelBrushes[1], bounds.X + bid, bounds.Y + 1, bounds.Width * level.ComputeTotal() / period.MaxLevel - bid, bounds.Height - 2);
			graphics.DrawString(level.ComputeTotal().ToString(), LabelFont, LabelBrush, bounds, TextFormat);
		}
	}
}
