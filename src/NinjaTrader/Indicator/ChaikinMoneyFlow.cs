/*
 * Chaikin Money Flow indicator set up by a Period lookback, with a private moneyFlow DataSeries
 * that stores one value per bar.
 */
using System.ComponentModel;
using System.Drawing;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	[Description("Chaikin Money Flow.")]
	public class ChaikinMoneyFlow : Indicator
	{
		#region Variables
		private int period = 21;
		private DataSeries moneyFlow;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, PlotStyle.Bar, "CMF"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
			moneyFlow = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			moneyFlow.Set(High[0] == Low[0] ? 0 : (Close[0] - Low[0] - (High[0] - Close[0])) / (High[0] - Low[0]) * Volume[0]);
			Value.Set(SUM(moneyFlow, Period)[0] / SUM(Volume, Period)[0]);
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get{ return period;}
			set{ period=value;}
		}
		#endregion
	}
}
