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
	/// The Darvas boxes are taken from Nicolas Darvas' trading method.
	/// </summary>
	[Description("The Darvas boxes are taken from Nicolas Darvas' trading method.")]
	public class Darvas : Indicator
	{
		#region Variables
		private double bottom;
		private bool boxed;
		private int count;
		private int start;
		private double top;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Green, "Upper"));
			Add(new Plot(Color.Red, "Lower"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// A new high, or a break below the box, starts a new top; the lowest low of the bars after it
			// is the bottom. Once no new high came and the bottom held for three bars, the box stands and
			// is plotted from its top's bar until a bar breaks out of it.
			if (CurrentBar == 0 || High[0] > top || boxed && Low[0] < bottom)
			{
				top = High[0];
				bottom = double.MaxValue;
				boxed = false;
				start = CurrentBar;
				return;
			}
			if (!boxed)
			{
				count = Low[0] < bottom ? 0 : count + 1;
				bottom = Math.Min(bottom, Low[0]);
				if (count < 3)
					return;
				boxed = true;
			}
			for (; start <= CurrentBar; start++)
			{
				Values[0].Set(CurrentBar - start, top);
				Values[1].Set(CurrentBar - start, bottom);
			}
		}

		#region Properties
		#endregion
	}
}
