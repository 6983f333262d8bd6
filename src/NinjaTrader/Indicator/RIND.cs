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
	/// The RIND (Range Indicator) compares the intraday range to the interday range.
	/// </summary>
	[Description("The RIND (Range Indicator) compares the intraday range to the interday range.")]
	public class RIND : Indicator
	{
		#region Variables
		private int periodQ = 3;
		private int smooth = 10;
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
		[Description("Period q")]
		[Category("Parameters")]
		public int PeriodQ
		{
			get { return periodQ; }
			set { periodQ = Math.Max(1, value); }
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
