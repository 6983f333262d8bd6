/*
 * Painter with a private array of solid brushes, alongside overrides that report zero width for
 * every level and paint no series.
 */
using System.Drawing;
using Footprint.PainterBase;
using Indicators.VolumeProfile;

namespace Painters.Brushes
{
	internal class BrushPalettePainter : FootprintPainterBase
	{
		private SolidBrush[] palette;
		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int width)
		{
			return 0;
		}
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
	}
}
