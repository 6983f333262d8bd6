/*
 * Paints nothing and reports zero width for every profile level, so using this painter leaves a
 * profile invisible without taking horizontal space.
 */
using System.Drawing;

namespace Painters.Blank
{
	internal class NullSeriesPainter : Footprint.PainterBase.FootprintPainterBase
	{
		public override int GetLevelWidth(Indicators.VolumeProfile.VolumeProfileCalculator.ProfileLevel level, int width)
		{
			return 0;
		}
		public override void PaintSeries(Indicators.VolumeProfile.VolumeProfileCalculator.ProfileSession session, Indicators.VolumeProfile.VolumeProfileCalculator.ProfilePeriod period, Indicators.VolumeProfile.VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
	}
}
