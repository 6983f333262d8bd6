/*
 * Profile painter on FootprintPainterBase that keeps its own profile brush array, outline pen,
 * fill brush and text brush. GetLevelWidth returns zero for every level, and PaintSeries draws
 * nothing.
 */
namespace Footprint.ProfilePainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class ProfilePainter : FootprintPainterBase
	{
		/// <summary>
		/// None of these four fields is assigned in the code shown, so they stay null unless
		/// another part of the class sets them.
		/// </summary>
		private SolidBrush[] profileBrushes;
		private Pen outlinePen;
		private Brush fillBrush;
		private Brush textBrush;

		internal ProfilePainter(NinjaTrader.Indicator.VolumeFootprint ind, int width) : base(ind, StringAlignment.Near, width)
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
