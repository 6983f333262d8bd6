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
	/// Linear regression channel over the last bars, with upper and lower lines a number of standard deviations away.
	/// </summary>
	[Description("Linear regression channel over the last bars, with upper and lower lines a number of standard deviations away.")]
	public class RegressionChannel : Indicator
	{
		#region Variables
		private double rise;
		private int period = 35;
		private double width = 2;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.DarkGray, "Middle"));
			Add(new Plot(Color.DarkGray, "Upper"));
			Add(new Plot(Color.DarkGray, "Lower"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Least squares over the last n values, x counting bars ago; the line's value at the current bar, and
			// the population standard deviation of the values about the line.
			int n = Math.Min(Period, CurrentBar + 1);
			double sumX = 0, sumY = 0, sumXY = 0, sumX2 = 0, sumE2 = 0;
			for (int i = 0; i < n; i++)
			{
				sumX += i;
				sumY += Input[i];
				sumXY += i * Input[i];
				sumX2 += i * i;
			}
			double slope = n == 1 ? 0 : (n * sumXY - sumX * sumY) / (n * sumX2 - sumX * sumX);
			double end = (sumY - slope * sumX) / n;
			for (int i = 0; i < n; i++)
				sumE2 += (Input[i] - end - slope * i) * (Input[i] - end - slope * i);
			double offset = Width * Math.Sqrt(sumE2 / n);
			rise = -slope * (n - 1);
			Values[0].Set(end);
			Values[1].Set(end + offset);
			Values[2].Set(end - offset);
		}

		/// <summary>
		/// Draws the channel's three lines over the last period bars.
		/// </summary>
		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			int first = CurrentBar - Math.Min(Period, CurrentBar + 1) + 1;
			for (int k = 0; CurrentBar >= 0 && k < 3; k++)
				graphics.DrawLine(Plots[k].Pen, ChartControl.GetXByBarIdx(first), ChartControl.GetYByValue(bounds, min, max, Values[k][0] - rise), ChartControl.GetXByBarIdx(CurrentBar), ChartControl.GetYByValue(bounds, min, max, Values[k][0]));
		}

		/// <summary>
		/// Widens the range to the channel's start too.
		/// </summary>
		public override void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max)
		{
			base.GetMinMaxValues(chartControl, ref min, ref max);
			for (int k = 0; CurrentBar >= 0 && k < 3; k++)
			{
				min = Math.Min(min, Values[k][0] - rise);
				max = Math.Max(max, Values[k][0] - rise);
			}
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return period; }
			set { period = Math.Max(1, value); }
		}
		[Description("Width")]
		[Category("Parameters")]
		public double Width
		{
			get { return width; }
			set { width = value; }
		}
		#endregion
	}
}
