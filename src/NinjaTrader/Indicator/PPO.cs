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
	/// The PPO (Percentage Price Oscillator) is based on two moving averages expressed as a percentage.
	/// </summary>
	[Description("The PPO (Percentage Price Oscillator) is based on two moving averages expressed as a percentage.")]
	public class PPO : Indicator
	{
		#region Variables
		private int fast = 12;
		private int slow = 26;
		private int smooth = 9;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "PPO"));
			Add(new Plot(Color.DarkViolet, "Smoothed"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			double slowEma = EMA(Slow)[0];
			Value.Set((EMA(Fast)[0] - slowEma) / slowEma * 100);
			Values[1].Set(EMA(Value, Smooth)[0]);
		}

		#region Properties
		[Description("Fast")]
		[Category("Parameters")]
		public int Fast
		{
			get { return fast; }
			set { fast = Math.Max(1, value); }
		}
		[Description("Slow")]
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
