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
	/// This indicator returns 1 when we have n of consecutive bars down, otherwise returns 0.
	/// </summary>
	[Description("This indicator returns 1 when we have n of consecutive bars down, otherwise returns 0.")]
	public class NBarsDown : Indicator
	{
		#region Variables
		private int barCount = 3;
		private bool barDown = true;
		private bool lowerHigh = true;
		private bool lowerLow = true;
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
		[Description("Bar down")]
		[Category("Parameters")]
		public bool BarDown
		{
			get { return barDown; }
			set { barDown = value; }
		}
		[Description("Lower high")]
		[Category("Parameters")]
		public bool LowerHigh
		{
			get { return lowerHigh; }
			set { lowerHigh = value; }
		}
		[Description("Lower low")]
		[Category("Parameters")]
		public bool LowerLow
		{
			get { return lowerLow; }
			set { lowerLow = value; }
		}
		#endregion
	}
}
