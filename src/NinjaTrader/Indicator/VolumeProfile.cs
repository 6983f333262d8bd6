#region Using declarations
using System;
using System.Collections.Generic;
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
	/// Plots a horizontal histogram of volume by price.
	/// </summary>
	[Description("Plots a horizontal histogram of volume by price.")]
	public class VolumeProfile : Indicator
	{
		#region Variables
		private int barSpacing = 1;
		private int transparency = 80;
		private readonly Dictionary<long, double[]> rows = new Dictionary<long, double[]>();
		private int bar = -1;
		private double counted;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Overlay = true;
			CalculateOnBarClose = false;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The volume added since the last update of the bar, at its close, up while the bar is up.
			if (CurrentBar != bar)
			{
				bar = CurrentBar;
				counted = 0;
			}
			AddVolume(rows, Close[0], TickSize, Close[0] >= Open[0], Volume[0] - counted);
			counted = Volume[0];
		}

		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			Paint(graphics, bounds, min, max, rows, TickSize, BarSpacing, Transparency);
		}

		/// <summary>
		/// Adds volume to the up or down side of the row of a price, rows keyed by price in ticks.
		/// </summary>
		internal static void AddVolume(Dictionary<long, double[]> rows, double price, double tickSize, bool up, double volume)
		{
			long key = (long)Math.Round(price / tickSize);
			double[] row;
			if (!rows.TryGetValue(key, out row))
				rows[key] = row = new double[2];
			row[up ? 0 : 1] += volume;
		}

		/// <summary>
		/// Paints each row from the panel's left edge, up volume then down volume, the largest row a third of
		/// the panel wide, one tick high less the spacing.
		/// </summary>
		internal static void Paint(Graphics graphics, Rectangle bounds, double min, double max, Dictionary<long, double[]> rows, double tickSize, int barSpacing, int transparency)
		{
			double most = 0;
			foreach (double[] row in rows.Values)
				most = Math.Max(most, row[0] + row[1]);
			int height = Math.Max(1, ChartControl.GetYByValue(bounds, min, max, min) - ChartControl.GetYByValue(bounds, min, max, min + tickSize) - barSpacing);
			int alpha = 255 * (100 - transparency) / 100;
			using (SolidBrush up = new SolidBrush(Color.FromArgb(alpha, Color.Green)), down = new SolidBrush(Color.FromArgb(alpha, Color.Red)))
				foreach (KeyValuePair<long, double[]> row in rows)
				{
					int y = ChartControl.GetYByValue(bounds, min, max, row.Key * tickSize) - height / 2;
					float upWidth = (float)(row.Value[0] / most * bounds.Width / 3);
					graphics.FillRectangle(up, bounds.Left, y, upWidth, height);
					graphics.FillRectangle(down, bounds.Left + upWidth, y, (float)(row.Value[1] / most * bounds.Width / 3), height);
				}
		}

		#region Properties
		[Description("Bar spacing")]
		[Category("Parameters")]
		public int BarSpacing
		{
			get { return barSpacing; }
			set { barSpacing = Math.Max(1, value); }
		}
		[Description("Transparency")]
		[Category("Parameters")]
		public int Transparency
		{
			get { return transparency; }
			set { transparency = Math.Max(0, Math.Min(100, value)); }
		}
		#endregion
	}
}
