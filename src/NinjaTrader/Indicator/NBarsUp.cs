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
			Add(new Plot(new Pen(Color.Green, 2), PlotStyle.Bar, "Trigger"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Each of the last barCount bars closes above the close before it and, as asked, above its own open, with a higher high and a higher low than the bar before.
			bool up = CurrentBar >= BarCount;
			for (int i = 0; up && i < BarCount; i++)
				up = Close[i] > Close[i + 1] && (!BarUp || Close[i] > Open[i]) && (!HigherHigh || High[i] > High[i + 1]) && (!HigherLow || Low[i] > Low[i + 1]);
			Value.Set(up ? 1 : 0);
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
