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
	/// This indicator returns 1 when we have n of consecutive bars up, otherwise returns 0.
	/// </summary>
	[Description("This indicator returns 1 when we have n of consecutive bars up, otherwise returns 0.")]
	public class NBarsUp : Indicator
	{
		#region Variables
		private int barCount = 3;
		private bool barUp = true;
		private bool higherHigh = true;
		private bool higherLow = true;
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
		[Description("Bar count")]
		[Category("Parameters")]
		public int BarCount
		{
			get { return barCount; }
			set { barCount = Math.Max(1, value); }
		}
		[Description("Bar up")]
		[Category("Parameters")]
		public bool BarUp
		{
			get { return barUp; }
			set { barUp = value; }
		}
		[Description("Higher high")]
		[Category("Parameters")]
		public bool HigherHigh
		{
			get { return higherHigh; }
			set { higherHigh = value; }
		}
		[Description("Higher low")]
		[Category("Parameters")]
		public bool HigherLow
		{
			get { return higherLow; }
			set { higherLow = value; }
		}
		#endregion
	}
}
