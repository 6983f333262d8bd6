/*
 * Reversing painter on FootprintPainterBase whose one override replaces the highlight step. It
 * draws nothing for any level, index or isMagnetMode setting.
 */
namespace Footprint.ReversePainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class ReversePainter : FootprintPainterBase
	{
		public override void PaintHighlight(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, bool isMagnetMode, Graphics graphics, Rectangle bounds, RectangleF clip, int index)
		{
		}
	}
}
