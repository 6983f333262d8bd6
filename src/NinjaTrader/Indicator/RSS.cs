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
	/// Relative Spread Strength of the spread between two moving averages.
	/// </summary>
	[Description("Relative Spread Strength of the spread between two moving averages.")]
	public class RSS : Indicator
	{
		#region Variables
		private DataSeries spread;
		private int eMA1 = 10;
		private int eMA2 = 40;
		private int length = 5;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			spread = new DataSeries(this);
			Add(new Plot(Color.Blue, "RSS"));
			Add(new Line(Color.DarkGray, 70, "Upper"));
			Add(new Line(Color.DarkGray, 30, "Lower"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The RSI over length bars of the spread between the two EMAs, averaged over 5 bars.
			spread.Set(EMA(EMA1)[0] - EMA(EMA2)[0]);
			Value.Set(SMA(RSI(spread, Length, 1), 5)[0]);
		}

		#region Properties
		[Description("E m a1")]
		[Category("Parameters")]
		public int EMA1
		{
			get { return eMA1; }
			set { eMA1 = Math.Max(1, value); }
		}
		[Description("E m a2")]
		[Category("Parameters")]
		public int EMA2
		{
			get { return eMA2; }
			set { eMA2 = Math.Max(1, value); }
		}
		[Description("Length")]
		[Category("Parameters")]
		public int Length
		{
			get { return length; }
			set { length = Math.Max(1, value); }
		}
		#endregion
	}
}
