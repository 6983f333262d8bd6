/*
 * Balance of power indicator with a Smooth parameter, default 3, that sets the SMA smoothing
 * length. A private rawValues DataSeries holds one value per bar, aligned with the chart's bars.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The balance of power indicator measures the strength of the bulls vs. bears by assessing the ability of each to push price to an extreme level.
	/// </summary>
	[Description("The balance of power indicator measures the strength of the bulls vs. bears by assessing the ability of each to push price to an extreme level.")]
	public class BOP : Indicator
	{	

		#region Variables
			private int smooth = 3; // Default setting for Smooth
			private DataSeries rawValues;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Blue, PlotStyle.Bar, "BOP"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
			rawValues = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			rawValues.Set(High[0] == Low[0] ? 0 : (Close[0] - Open[0]) / (High[0] - Low[0]));
			Value.Set(SMA(rawValues, Smooth)[0]);
		}

		#region Properties
		/// <summary>
		/// </summary>
		[Description("Periods to use for SMA smoothing of the indicator.")]
		[Category("Parameters")]
		public int Smooth
		{
			// The getter returns the stored length as set. At Smooth 1, an SMA returns its input
			// unchanged, so no smoothing takes place.
			get{ return smooth; }
			set{ smooth=value; }
		}
		#endregion
	}
}
