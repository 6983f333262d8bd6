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
	/// Woodies pivot points.
	/// </summary>
	[Description("Woodies pivot points.")]
	public class WoodiesPivots : Indicator
	{
		#region Variables
		private HLCCalculationMode priorDayHLC = HLCCalculationMode.CalcFromIntradayData;
		private int width = 20;
		private DateTime day;
		private double high;
		private double low;
		private double close;
		private double priorHigh;
		private double priorLow;
		private double priorClose;
		private readonly Font font = new Font("Arial", 8);
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Red, "R1"));
			Add(new Plot(Color.Red, "R2"));
			Add(new Plot(Color.Blue, "PP"));
			Add(new Plot(Color.Green, "S1"));
			Add(new Plot(Color.Green, "S2"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The prior day's high, low and close from the chart's bars, by calendar day in each mode (no user values are set).
			if (Time[0].Date != day)
			{
				priorHigh = high;
				priorLow = low;
				priorClose = close;
				day = Time[0].Date;
				high = High[0];
				low = Low[0];
			}
			high = Math.Max(high, High[0]);
			low = Math.Min(low, Low[0]);
			close = Close[0];
			if (day == Bars.GetTime(0).Date)
				return;
			double pp = (priorHigh + priorLow + 2 * priorClose) / 4;
			Values[0].Set(2 * pp - priorLow);
			Values[1].Set(pp + priorHigh - priorLow);
			Values[2].Set(pp);
			Values[3].Set(2 * pp - priorHigh);
			Values[4].Set(pp - priorHigh + priorLow);
		}

		/// <summary>
		/// Draws each level of the last bar across the last Width bars, with its name.
		/// </summary>
		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			if (!Value.ContainsValue(0))
				return;
			int left = ChartControl.GetXByBarIdx(Math.Max(0, CurrentBar - Width + 1)), right = ChartControl.GetXByBarIdx(CurrentBar);
			for (int i = 0; i < Plots.Count; i++)
			{
				int y = ChartControl.GetYByValue(bounds, min, max, Values[i][0]);
				graphics.DrawLine(Plots[i].Pen, left, y, right, y);
				using (SolidBrush brush = new SolidBrush(Plots[i].Pen.Color))
					graphics.DrawString(Plots[i].Name, font, brush, left, y - font.Height);
			}
		}

		#region Properties
		[Description("Prior day h l c")]
		[Category("Parameters")]
		public HLCCalculationMode PriorDayHLC
		{
			get { return priorDayHLC; }
			set { priorDayHLC = value; }
		}
		[Description("Width")]
		[Category("Parameters")]
		public int Width
		{
			get { return width; }
			set { width = Math.Max(1, value); }
		}
		#endregion
	}
}
