/*
 * Footprint painter that overrides FootprintPainterBase's level width and series painting hooks
 * for volume profile levels, holding an array of SolidBrush instances to paint with.
 */
using Footprint.PainterBase;
using Indicators.VolumeProfile;

namespace Brushes
{
	internal class MultiBrushRenderer : FootprintPainterBase
	{
		private System.Drawing.SolidBrush[] brushes;

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int width) {return 0;}
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, System.Drawing.RectangleF area, int index)
		{
		}
	}
}
