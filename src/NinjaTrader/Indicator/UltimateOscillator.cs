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
	/// The Ultimate Oscillator is the weighted sum of three oscillators of different time periods.
	/// </summary>
	[Description("The Ultimate Oscillator is the weighted sum of three oscillators of different time periods.")]
	public class UltimateOscillator : Indicator
	{
		#region Variables
		private int fast = 7;
		private int intermediate = 14;
		private int slow = 28;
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
		[Description("Fast")]
		[Category("Parameters")]
		public int Fast
		{
			get { return fast; }
			set { fast = Math.Max(1, value); }
		}
		[Description("Intermediate")]
		[Category("Parameters")]
		public int Intermediate
		{
			get { return intermediate; }
			set { intermediate = Math.Max(1, value); }
		}
		[Description("Slow")]
		[Category("Parameters")]
		public int Slow
		{
			get { return slow; }
			set { slow = Math.Max(1, value); }
		}
		#endregion
	}
}
