/*
 * Chaikin Oscillator indicator set up by a fast SMA length, default 3, and a slow SMA length,
 * default 10. Private cumulative and moneyFlow DataSeries each store one value per bar.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Chaikin Oscillator.
	/// </summary>
	[Description("Chaikin Oscillator.")]
	public class ChaikinOscillator : Indicator
	{
		private DataSeries cumulative;
		private int fast = 3; // Default setting for Fast
		private DataSeries moneyFlow;
		private int slow = 10; // Default setting for Slow

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Red, "ChaikinOscillator"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
			cumulative = new DataSeries(this);
			moneyFlow = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			moneyFlow.Set(High[0] == Low[0] ? 0 : (Close[0] - Low[0] - (High[0] - Close[0])) / (High[0] - Low[0]) * Volume[0]);
			cumulative.Set((CurrentBar == 0 ? 0 : cumulative[1]) + moneyFlow[0]);
			Value.Set(SMA(cumulative, Fast)[0] - SMA(cumulative, Slow)[0]);
		}

		#region Properties
		/// <summary>
		/// </summary>
		[Description("Number of bars for fast SMA")]
		[Category("Parameters")]
		public int Fast
		{
			// Neither setter checks its value against the other, so Fast may be set equal to or
			// above Slow.
			get{ return fast;}
			set{ fast=value;}
		}
		/// <summary>
		/// </summary>
		[Description("Number of bars for slow SMA")]
		[Category("Parameters")]
		public int Slow
		{
			get{ return slow;}
			set{ slow=value;}
		}
		#endregion
	}
}
