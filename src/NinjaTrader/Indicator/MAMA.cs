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
	/// The MESA Adaptive Moving Average (MAMA) adapts to price movement based on the rate of change of phase, with its Following Adaptive Moving Average (FAMA).
	/// </summary>
	[Description("The MESA Adaptive Moving Average (MAMA) adapts to price movement based on the rate of change of phase, with its Following Adaptive Moving Average (FAMA).")]
	public class MAMA : Indicator
	{
		#region Variables
		private double fastLimit = 0.5;
		private double slowLimit = 0.05;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		}

		#region Properties
		[Description("Fast limit")]
		[Category("Parameters")]
		public double FastLimit
		{
			get { return fastLimit; }
			set { fastLimit = value; }
		}
		[Description("Slow limit")]
		[Category("Parameters")]
		public double SlowLimit
		{
			get { return slowLimit; }
			set { slowLimit = value; }
		}
		#endregion
	}
}
