/*
 * Gives the market analyzer column one method per indicator that passes its arguments, after an
 * input series, to GetIndicator and returns the result. Each indicator has two overloads: one
 * feeds it the column's own Input and carries the Indicator wizard attribute, and the other takes
 * the input series from the caller. Each method passes its arguments on in the order it declares
 * them.
 */
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Design;
using NinjaTrader.Cbi;
using NinjaTrader.Indicator;
namespace NinjaTrader.MarketAnalyzer
{
	public partial class Column : ColumnBase
	{
		/// <summary>
		/// Only the overloads that default to Input are marked for the wizard. The overloads that
		/// take an explicit series carry no attribute.
		/// </summary>
		[WizardConditionAttribute("Indicator")]
		public JurikDMX JurikDMX(int smoothing)
		{
			return GetIndicator<JurikDMX>(Input, smoothing);
		}

		public JurikDMX JurikDMX(IDataSeries input, int smoothing)
		{
			return GetIndicator<JurikDMX>(input, smoothing);
		}

		[WizardConditionAttribute("Indicator")]
		public JurikJMA JurikJMA(double phase, double smoothing)
		{
			return GetIndicator<JurikJMA>(Input, phase, smoothing);
		}

		public JurikJMA JurikJMA(IDataSeries input, double phase, double smoothing)
		{
			return GetIndicator<JurikJMA>(input, phase, smoothing);
		}

		[WizardConditionAttribute("Indicator")]
		public JurikRSX JurikRSX(double smooth)
		{
			return GetIndicator<JurikRSX>(Input, smooth);
		}

		public JurikRSX JurikRSX(IDataSeries input, double smooth)
		{
			return GetIndicator<JurikRSX>(input, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public JurikVEL JurikVEL(int depth)
		{
			return GetIndicator<JurikVEL>(Input, depth);
		}

		public JurikVEL JurikVEL(IDataSeries input, int depth)
		{
			return GetIndicator<JurikVEL>(input, depth);
		}


		/// <summary>
		/// The nine settings go on in the order the WoodiesCCI fields are declared: chop width,
		/// neutral bars, the four periods, both sidewinder limits, then sidewinder width.
		/// </summary>
		[WizardConditionAttribute("Indicator")]
		public WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return GetIndicator<WoodiesCCI>(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		public WoodiesCCI WoodiesCCI(IDataSeries input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return GetIndicator<WoodiesCCI>(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		/// <summary>
		/// Width is the number of last bars across which the WoodiesPivots Plot draws each level.
		/// </summary>
		[WizardConditionAttribute("Indicator")]
		public WoodiesPivots WoodiesPivots(HLCCalculationMode priorDayHLC, int width)
		{
			return GetIndicator<WoodiesPivots>(Input, priorDayHLC, width);
		}

		public WoodiesPivots WoodiesPivots(IDataSeries input, HLCCalculationMode priorDayHLC, int width)
		{
			return GetIndicator<WoodiesPivots>(input, priorDayHLC, width);
		}


	}
}
