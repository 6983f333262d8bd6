/*
 * Series painter that claims zero width for every level and has an empty series hook. All other
 * behavior comes from the footprint painter base.
 */
using System.Drawing;
using Footprint.PainterBase;
using Indicators.VolumeProfile;

namespace Painters.Plain
{
	internal class PlainSeriesPainter : FootprintPainterBase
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
