/*
 * Painter that holds a label font and overrides the series, label and highlight hooks, while
 * claiming zero width for every level. It is the only painter here that overrides SplitMode.
 */
using System.Drawing;
using Footprint.PainterBase;
using Indicators.VolumeProfile;
using NinjaTrader.Indicator;
using NinjaTrader.Data;

namespace Painters.Labelled
{
	internal class LabelledSeriesPainter : FootprintPainterBase
	{
		private Font labelFont;

		internal LabelledSeriesPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Near, width)
		{
		}
		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int width)
		{
			return 0;
		}
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
		public override void PaintLabel(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
		public override void PaintHighlight(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, bool selected, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
		/// <summary>
		/// Always true, whatever session or level is being painted.
		/// </summary>
		public override bool SplitMode
		{
			get
			{
				return true;
			}
		}
	}
}
