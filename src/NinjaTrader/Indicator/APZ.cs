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
	/// The APZ (Adaptive Price Zone) forms a steady channel based on double smoothed exponential moving averages around the average price.
	/// </summary>
	[Description("The APZ (Adaptive Price Zone) forms a steady channel based on double smoothed exponential moving averages around the average price.")]
	public class APZ : Indicator
	{
		#region Variables
		private DataSeries range;
		private double bandPct = 2;
		private int period = 20;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Crimson, "Lower"));
			Add(new Plot(Color.Crimson, "Upper"));
			range = new DataSeries(this);
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Double-smoothed EMAs over the square root of Period, of the price and of the bar's range.
			int n = (int)Math.Round(Math.Sqrt(Period));
			range.Set(High[0] - Low[0]);
			double middle = EMA(EMA(n), n)[0];
			double band = BandPct * EMA(EMA(range, n), n)[0];
			Values[0].Set(middle - band);
			Values[1].Set(middle + band);
		}

		#region Properties
		[Description("Band pct")]
		[Category("Parameters")]
		public double BandPct
		{
			get { return bandPct; }
			set { bandPct = value; }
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
