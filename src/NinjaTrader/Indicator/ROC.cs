#region Using declarations
using System;
using System.ComponentModel;  
using System.Drawing;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The ROC (Rate-of-Change) indicator displays the difference between the current price and the price x-time periods ago.
	/// </summary>
	[Description("The ROC (Rate-of-Change) indicator displays the difference between the current price and the price x-time periods ago.")]
	public class ROC : Indicator
	{
		private int	period		= 14;

		#region Misc

		public ROC()
		{
		}

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			CalculateOnBarClose = false;
		    Add(new Plot(Color.Blue, PlotStyle.Line, "ROC"));
			Add(new Line(Color.DimGray, 0, "Zero Line"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
            if (CurrentBar < period)
                return;

			Value.Set(((Input[0] - Input[period]) / Input[period]) * 100);
		}
		#endregion
		
		#region Properties
		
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
