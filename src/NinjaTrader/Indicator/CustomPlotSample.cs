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
	/// Sample of an indicator that paints its plot its own way.
	/// </summary>
	[Description("Sample of an indicator that paints its plot its own way.")]
	public class CustomPlotSample : Indicator
	{
		#region Variables
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "Plot0"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			Value.Set(Input[0]);
		}

		/// <summary>
		/// Paints the plot its own way: one polyline through its values on the visible bars.
		/// </summary>
		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			int first = ChartControl.FirstBarPainted;
			int last = Math.Min(ChartControl.LastBarPainted, CurrentBar);
			if (last <= first)
				return;
			Point[] points = new Point[last - first + 1];
			for (int i = first; i <= last; i++)
				points[i - first] = new Point(ChartControl.GetXByBarIdx(i), ChartControl.GetYByValue(bounds, min, max, Value.GetValueAt(i)));
			graphics.DrawLines(Plots[0].Pen, points);
		}

		#region Properties
		#endregion
	}
}
