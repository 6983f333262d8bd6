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
	/// The Average Directional Movement Rating quantifies momentum change in the ADX.
	/// </summary>
	[Description("The Average Directional Movement Rating quantifies momentum change in the ADX.")]
	public class ADXR : Indicator
	{
		#region Variables
		private int interval = 10;
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.DarkGreen, "ADXR"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			Value.Set((ADX(Period)[0] + ADX(Period)[Math.Min(CurrentBar, Interval)]) / 2);
		}

		#region Properties
		[Description("Interval")]
		[Category("Parameters")]
		public int Interval
		{
			get { return interval; }
			set { interval = Math.Max(1, value); }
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
