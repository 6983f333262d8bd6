/*
 * Level-color painter on FootprintPainterBase that keeps a private brush array for per-level
 * fills. GetLevelWidth returns zero for every level, and PaintSeries paints nothing.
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
		/// <summary>
		/// Never assigned in the code shown, so it stays null unless another part of the class sets
		/// it.
		/// </summary>
		private SolidBrush[] brushes;

		internal LevelBrushPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Near, width)
		{
		}

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}

		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int rowHeight)
		{
		}
	}
}
