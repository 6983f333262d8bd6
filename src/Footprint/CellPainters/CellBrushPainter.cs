/*
 * Cell-fill painter on FootprintPainterBase that adds its own brush array for normal cell
 * backgrounds. It reports zero width for each level, and its PaintSeries override colours a cell
 * by its delta.
 */
namespace Footprint.CellPainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class CellBrushPainter : FootprintPainterBase
	{
		private SolidBrush[] normalBgPlus;

		internal CellBrushPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Center, width)
		{
			normalBgPlus = CreateBrushes(255, ind.BaseUpColor);
			DeltaBrushes = CreateBrushes(255, ind.BaseDownColor);
		}

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}

		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int rowHeight)
		{
			Brush text = LabelBrush;
			graphics.FillRectangle(SelectBrush(level.BuyVolume - level.SellVolume, period.MaxLevel, DeltaBrushes, normalBgPlus, ref text), bounds);
			graphics.DrawString(level.ComputeTotal().ToString(), LabelFont, text, bounds, TextFormat);
		}
	}
}
