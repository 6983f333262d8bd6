/*
 * Default painter on FootprintPainterBase. Its one override, GetLevelWidth, reports zero width for
 * every level, whatever maxWidth is.
 */
namespace Footprint.DefaultPainters
{
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Footprint.PainterBase;
	using Indicators.VolumeProfile;

	internal partial class DefaultPainter : FootprintPainterBase
	{
		public override int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}
	}
}
