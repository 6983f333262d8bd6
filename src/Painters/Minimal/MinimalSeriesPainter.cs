/*
 * Painter that overrides only the series hook, and that hook is empty. Width, label and highlight
 * behavior come from the footprint painter base.
 */
using System.Drawing;
using Footprint.PainterBase;
using Indicators.VolumeProfile;

namespace Painters.Minimal
{
	internal class MinimalSeriesPainter : FootprintPainterBase
	{
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
	}
}
