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
	/// The Relative Volatility Index is an RSI built on the standard deviation of prices.
	/// </summary>
	[Description("The Relative Volatility Index is an RSI built on the standard deviation of prices.")]
	public class RVI : Indicator
	{
		#region Variables
		private DataSeries up;
		private DataSeries down;
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			up = new DataSeries(this);
			down = new DataSeries(this);
			Add(new Plot(Color.Green, "RVI"));
			Add(new Line(Color.DarkGray, 50, "Mid line"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The 10-bar standard deviation counts as up on a rising close and down on a falling one; each is
			// smoothed the Wilder way over period bars (an EMA over 2 * period - 1), and RVI = 100 * up / (up + down).
			double sd = StdDev(10)[0];
			up.Set(CurrentBar > 0 && Input[0] > Input[1] ? sd : 0);
			down.Set(CurrentBar > 0 && Input[0] < Input[1] ? sd : 0);
			double u = EMA(up, 2 * Period - 1)[0], d = EMA(down, 2 * Period - 1)[0];
			Value.Set(u + d == 0 ? 50 : 100 * u / (u + d));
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
