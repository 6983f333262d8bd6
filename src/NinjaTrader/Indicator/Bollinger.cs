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
	/// Bollinger Bands are plotted at standard deviation levels above and below a moving average.
	/// </summary>
	[Description("Bollinger Bands are plotted at standard deviation levels above and below a moving average.")]
	public class Bollinger : Indicator
	{
		#region Variables
		private double numStdDev = 2;
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "Upper"));
			Add(new Plot(Color.Orange, "Middle"));
			Add(new Plot(Color.Orange, "Lower"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			double middle = SMA(Period)[0];
			double band = NumStdDev * StdDev(Period)[0];
			Values[0].Set(middle + band);
			Values[1].Set(middle);
			Values[2].Set(middle - band);
		}

		#region Properties
		[Description("Num std dev")]
		[Category("Parameters")]
		public double NumStdDev
		{
			get { return numStdDev; }
			set { numStdDev = value; }
		}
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
