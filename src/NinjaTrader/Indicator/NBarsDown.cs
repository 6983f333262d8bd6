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
			Add(new Plot(new Pen(Color.Red, 2), PlotStyle.Bar, "Trigger"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Each of the last barCount bars closes below the close before it and, as asked, below its own open, with a lower high and a lower low than the bar before.
			bool down = CurrentBar >= BarCount;
			for (int i = 0; down && i < BarCount; i++)
				down = Close[i] < Close[i + 1] && (!BarDown || Close[i] < Open[i]) && (!LowerHigh || High[i] < High[i + 1]) && (!LowerLow || Low[i] < Low[i + 1]);
			Value.Set(down ? 1 : 0);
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
