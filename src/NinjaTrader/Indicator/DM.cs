#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Directional Movement (DM). This is the same indicator as the ADX, with the addition of the two directional movement indicators +DI and -DI.
	/// </summary>
	[Description("Directional Movement (DM). This is the same indicator as the ADX, with the addition of the two directional movement indicators +DI and -DI.")]
	public class DM : Indicator
	{
		#region Variables
		private DataSeries dmMinus;
		private DataSeries dmPlus;
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.DarkGreen, "ADX"));
			Add(new Plot(Color.Blue, "DiPlus"));
			Add(new Plot(Color.Red, "DiMinus"));
			Add(new Line(Color.DarkViolet, 25, "Lower"));
			Add(new Line(Color.DarkViolet, 75, "Upper"));
			dmMinus = new DataSeries(this);
			dmPlus = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The up move (high less the prior high) counts as +DM when it beats the down move (prior low
			// less low), and the other way round; both smoothed as the ATR, over the ATR, make +DI and -DI.
			// DX is their difference over their sum; ADX its smoothing.
			double up = CurrentBar == 0 ? 0 : High[0] - High[1];
			double down = CurrentBar == 0 ? 0 : Low[1] - Low[0];
			Smooth(dmPlus, up > down && up > 0 ? up : 0);
			Smooth(dmMinus, down > up && down > 0 ? down : 0);
			double atr = ATR(Period)[0];
			Values[1].Set(atr == 0 ? 0 : 100 * dmPlus[0] / atr);
			Values[2].Set(atr == 0 ? 0 : 100 * dmMinus[0] / atr);
			double sum = Values[1][0] + Values[2][0];
			Smooth(Value, sum == 0 ? 0 : 100 * Math.Abs(Values[1][0] - Values[2][0]) / sum);
		}

		private void Smooth(DataSeries series, double value)
		{
			series.Set(CurrentBar == 0 ? value : series[1] + (value - series[1]) / Math.Min(Period, CurrentBar + 1));
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return period; }
			set { period = Math.Max(1, value); }
		}
		#endregion
	}
}
