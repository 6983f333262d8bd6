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
	/// Displays the tick count of a bar.
	/// </summary>
	[Description("Displays the tick count of a bar.")]
	public class TickCounter : Indicator
	{
		#region Variables
		private readonly Font font = new Font("Arial", 10.5f);
		private readonly StringFormat format = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Far };
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Black, "Tick count"));
			PaintPriceMarkers = false;
			CalculateOnBarClose = false;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			Value.Set(Bars.TickCount);
		}

		/// <summary>
		/// Writes the count, and on tick bars the ticks left, at the panel's bottom right.
		/// </summary>
		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			if (!Value.ContainsValue(0))
				return;
			string text = "Tick count = " + Value[0];
			if (BarsPeriod.Id == PeriodType.Tick)
				text += "\nTicks remaining = " + (BarsPeriod.Value - Value[0]);
			graphics.DrawString(text, font, System.Drawing.Brushes.Black, bounds, format);
		}

		#region Properties
		#endregion
	}
}
