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
		[WizardConditionAttribute("Indicator")]
		public JurikDMX JurikDMX(int smoothing)
		{
			return null;
		}

		public JurikDMX JurikDMX(IDataSeries input, int smoothing)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public JurikJMA JurikJMA(double phase, double smoothing)
		{
			return null;
		}

		public JurikJMA JurikJMA(IDataSeries input, double phase, double smoothing)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public JurikRSX JurikRSX(double smooth)
		{
			return null;
		}

		public JurikRSX JurikRSX(IDataSeries input, double smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public JurikVEL JurikVEL(int depth)
		{
			return null;
		}

		public JurikVEL JurikVEL(IDataSeries input, int depth)
		{
			return null;
		}


		[WizardConditionAttribute("Indicator")]
		public WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return null;
		}

		public WoodiesCCI WoodiesCCI(IDataSeries input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public WoodiesPivots WoodiesPivots(HLCCalculationMode priorDayHLC, int width)
		{
			return null;
		}

		public WoodiesPivots WoodiesPivots(IDataSeries input, HLCCalculationMode priorDayHLC, int width)
		{
			return null;
		}


	}
}
