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
	/// Plots the open, high, low and close values of the prior session.
	/// </summary>
	[Description("Plots the open, high, low and close values of the prior session.")]
	public class PriorDayOHLC : Indicator
	{
		#region Variables
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, PlotStyle.Hash, "PriorOpen"));
			Add(new Plot(Color.Green, PlotStyle.Hash, "PriorHigh"));
			Add(new Plot(Color.Red, PlotStyle.Hash, "PriorLow"));
			Add(new Plot(Color.Firebrick, PlotStyle.Hash, "PriorClose"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// On a day's first bar, the open, high, low and close of the bars of the calendar day before; kept through the day.
			if (CurrentBar == 0)
				return;
			if (Time[0].Date != Time[1].Date)
			{
				double open = 0, high = double.MinValue, low = double.MaxValue;
				for (int i = 1; i <= CurrentBar && Time[i].Date == Time[1].Date; i++)
				{
					open = Open[i];
					high = Math.Max(high, High[i]);
					low = Math.Min(low, Low[i]);
				}
				Values[0].Set(open);
				Values[1].Set(high);
				Values[2].Set(low);
				Values[3].Set(Close[1]);
			}
			else if (Values[0].ContainsValue(1))
				for (int k = 0; k < 4; k++)
					Values[k].Set(Values[k][1]);
		}

		#region Properties
		#endregion
	}
}
