/*
 * Split painter on FootprintPainterBase that overrides the highlight and width steps. It reports
 * zero level width and draws no highlight.
 */
namespace Footprint.SplitPainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class SplitPainter : FootprintPainterBase
	{
		/// <summary>
		/// Replaces the base highlight. It draws nothing for any level, index or isMagnetMode
		/// value.
		/// </summary>
		public override void PaintHighlight(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, bool isMagnetMode, Graphics graphics, Rectangle bounds, RectangleF clip, int index)
		{
		}

		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}
	}
}
