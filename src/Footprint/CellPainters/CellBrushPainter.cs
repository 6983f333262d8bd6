/*
 * Cell-fill painter on FootprintPainterBase that adds its own brush array for normal cell
 * backgrounds. It reports zero width for each level, and its PaintSeries override paints nothing.
 */
namespace Footprint.CellPainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class CellBrushPainter : FootprintPainterBase
	{
		/// <summary>
		/// Not assigned anywhere in the code shown, so it is null unless another part of the class
		/// sets it.
		/// </summary>
		private SolidBrush[] normalBgPlus;

		internal CellBrushPainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Near, width)
		{
		}

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}

		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int rowHeight)
		{
		}
	}
}
