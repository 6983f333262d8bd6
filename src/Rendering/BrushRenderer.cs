/*
 * Footprint painter that overrides FootprintPainterBase's level width and series painting hooks,
 * holding a single System.Drawing Brush to fill a level's area inside the chart bounds.
 */
using Footprint.PainterBase;
using Indicators.VolumeProfile;

namespace Rendering
{
	internal class BrushRenderer : FootprintPainterBase
	{
		private System.Drawing.Brush brush;

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int width) {return 0;}
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, System.Drawing.RectangleF area, int index)
		{
		}
	}
}
