/*
 * Painter that holds a label font and overrides the series, label and highlight hooks, while
 * claiming zero width for every level. It is the only painter here that overrides SplitMode.
 */
using System.Drawing;
using Footprint.PainterBase;
using Indicators.VolumeProfile;

namespace Painters.Labelled
{
	internal class LabelledSeriesPainter : FootprintPainterBase
	{
		private Font labelFont;

		internal LabelledSeriesPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Far, width)
		{
			labelFont = ind.FontBold;
		}
		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int width)
		{
			return 0;
		}
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
			Rectangle left = new Rectangle(bounds.X, bounds.Y, bounds.Width / 2, bounds.Height);
			Rectangle right = new Rectangle(left.Right, bounds.Y, bounds.Width - left.Width, bounds.Height);
			graphics.DrawString(level.SellVolume.ToString(), level.SellVolume > level.BuyVolume ? labelFont : LabelFont, LabelBrush, left, TextFormat);
			graphics.DrawString(level.BuyVolume.ToString(), level.BuyVolume > level.SellVolume ? labelFont : LabelFont, LabelBrush, right, new StringFormat { LineAlignment = StringAlignment.Center });
			graphics.DrawRectangle(SeparatorPen, left);
			graphics.DrawRectangle(SeparatorPen, right);
		}
		public override void PaintLabel(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
		}
		public override void PaintHighlight(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, bool selected, Graphics graphics, Rectangle bounds, RectangleF area, int offset)
		{
			// Frames the larger side: bid on the left, ask on the right.
			int half = bounds.Width / 2;
			bool bid = level.SellVolume > level.BuyVolume;
			graphics.DrawRectangle(Footprint.HighlightFramePen, bid ? bounds.X : bounds.X + half, bounds.Y, bid ? half : bounds.Width - half, bounds.Height);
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
