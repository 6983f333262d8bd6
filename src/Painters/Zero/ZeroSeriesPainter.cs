/*
 * Series painter that reserves no width for any level and paints nothing. It overrides only the
 * width and series hooks of the footprint painter base.
 */
using System.Drawing;
using Footprint.PainterBase;
using Indicators.VolumeProfile;

namespace Painters.Zero
{
	internal class ZeroSeriesPainter : FootprintPainterBase
	{
		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int width)
		{
			return 0;
		}
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
	}
}
