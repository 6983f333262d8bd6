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
	/// The TRIX (Triple Exponential Average) displays the percentage Rate of Change (ROC) of a triple EMA, with its signal line.
	/// </summary>
	[Description("The TRIX (Triple Exponential Average) displays the percentage Rate of Change (ROC) of a triple EMA, with its signal line.")]
	public class TRIX : Indicator
	{
		#region Variables
		private int period = 14;
		private int signalPeriod = 3;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "TRIX"));
			Add(new Plot(Color.DarkViolet, "Signal"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			EMA triple = EMA(EMA(EMA(Input, Period), Period), Period);
			Value.Set(CurrentBar == 0 ? 0 : 100 * (triple[0] - triple[1]) / triple[1]);
			Values[1].Set(EMA(Value, SignalPeriod)[0]);
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return period; }
			set { period = Math.Max(1, value); }
		}
		[Description("Signal period")]
		[Category("Parameters")]
		public int SignalPeriod
		{
			get { return signalPeriod; }
			set { signalPeriod = Math.Max(1, value); }
		}
		#endregion
	}
}
