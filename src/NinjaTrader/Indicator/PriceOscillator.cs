#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using Gui = NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The Price Oscillator indicator shows the variation among two moving averages for the price of a security.
	/// </summary>
	[Description("The Price Oscillator indicator shows the variation among two moving averages for the price of a security.")]
	public class PriceOscillator : Indicator
	{
		private int	fast	= 12;
		private int	slow	= 26;
		private int	smooth	= 9;

		private DataSeries macd;

		#region Misc

		public PriceOscillator()
		{
		    macd = new DataSeries(this);
		}

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
		   Add(new Plot(Color.Green, PlotStyle.Hash, "PriceOsc"));
		   Add(new Plot(Color.Black, PlotStyle.Hash, "MACD Ledger"));

		   Add(new Line(Color.DarkGray, 0, "ZeroLine"));
		   Overlay = false;
		   PriceTypeSupported = false;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		    if (CurrentBar < slow)
		    return;

	        macd.Set(EMA(fast)[0] - EMA(slow)[0]);
		    Values[0].Set(macd[0] - EMA(macd, smooth)[0]);
			Values[1].Set(macd[0]);
		}
		
		
		#endregion
		
		#region Properties
		
		[Description("Number of bars for slow EMA")]
		[Category("Parameters")]
		public int Fast
		{
			get { return fast; }
			set { fast = Math.Max(1, value); }
		}
		[Description("Number of bars for slow EMA")]
		[Category("Parameters")]
		public int Slow
		{
			get { return slow; }
			set { slow = Math.Max(1, value); }
		}
		[Description("Number of bars for smoothing")]
		[Category("Parameters")]
		public int Smooth
		{
			get { return smooth; }
			set { smooth = Math.Max(1, value); }
		}
		#endregion
	}
}
