/*
 * Series painter that overrides only the series and highlight hooks, and both draw nothing. Level
 * width, labels and split mode come from the footprint painter base.
 */
using System.Drawing;
using Footprint.PainterBase;
using Indicators.VolumeProfile;

namespace Painters.Split
{
	internal class SplitSeriesPainter : FootprintPainterBase
	{
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
		/// <summary>
		/// Takes the selected flag, but the result is the same for selected and unselected levels:
		/// nothing is drawn.
		/// </summary>
		public override void PaintHighlight(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, bool selected, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
	}
}
