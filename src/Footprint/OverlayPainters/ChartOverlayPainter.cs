/*
 * Overlay painter on FootprintPainterBase that replaces the series step. Its PaintSeries override
 * draws nothing over the chart.
 */
namespace Footprint.OverlayPainters
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class ChartOverlayPainter : FootprintPainterBase
	{
		/// <summary>
		/// The last parameter is named x here but receives the int the base declares as rowHeight.
		/// C# lets overrides rename parameters.
		/// </summary>
		public override void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int x)
		{
		}
	}
}
