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
	/// HeikenAshi technique discussed in the article 'Using Heiken-Ashi Technique' in February 2004 issue of TASC magazine.
	/// </summary>
	[Description("HeikenAshi technique discussed in the article 'Using Heiken-Ashi Technique' in February 2004 issue of TASC magazine.")]
	public class HeikenAshi : Indicator
	{
		#region Variables
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Gray, "HAOpen"));
			Add(new Plot(Color.Gray, "HAHigh"));
			Add(new Plot(Color.Gray, "HALow"));
			Add(new Plot(Color.Gray, "HAClose"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The open halves the prior candle's body (the bar's own on the first bar); high and low take it in.
			double open = CurrentBar == 0 ? (Open[0] + Close[0]) / 2 : (Values[0][1] + Values[3][1]) / 2;
			Values[0].Set(open);
			Values[1].Set(Math.Max(High[0], open));
			Values[2].Set(Math.Min(Low[0], open));
			Values[3].Set((Open[0] + High[0] + Low[0] + Close[0]) / 4);
		}

		/// <summary>
		/// Paints each bar's Heiken-Ashi candle: a wick from high to low and a body from open to close.
		/// </summary>
		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			for (int i = ChartControl.FirstBarPainted; i <= Math.Min(ChartControl.LastBarPainted, CurrentBar); i++)
			{
				int x = ChartControl.GetXByBarIdx(i), w = ChartControl.BarWidth;
				int o = ChartControl.GetYByValue(bounds, min, max, Values[0].GetValueAt(i));
				int c = ChartControl.GetYByValue(bounds, min, max, Values[3].GetValueAt(i));
				graphics.DrawLine(Plots[1].Pen, x, ChartControl.GetYByValue(bounds, min, max, Values[1].GetValueAt(i)), x, ChartControl.GetYByValue(bounds, min, max, Values[2].GetValueAt(i)));
				graphics.FillRectangle(c <= o ? System.Drawing.Brushes.LimeGreen : System.Drawing.Brushes.Red, x - w / 2, Math.Min(o, c), w, Math.Max(1, Math.Abs(o - c)));
			}
		}

		#region Properties
		#endregion
	}
}
