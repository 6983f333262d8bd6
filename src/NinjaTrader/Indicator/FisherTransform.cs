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
	/// The Fisher Transform puts prices into a Gaussian normal distribution.
	/// </summary>
	[Description("The Fisher Transform puts prices into a Gaussian normal distribution.")]
	public class FisherTransform : Indicator
	{
		#region Variables
		private DataSeries place;
		private int period = 10;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.DodgerBlue, PlotStyle.Bar, "FisherTransform"));
			place = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The median price's place in its range over Period, from -1 to 1, smoothed and kept inside
			// +-0.999; its Fisher transform 0.5 ln((1 + x) / (1 - x)), plus half the last value.
			double high = MAX(Median, Period)[0];
			double low = MIN(Median, Period)[0];
			double x = 0.66 * (high == low ? 0 : (Median[0] - low) / (high - low) - 0.5) + 0.67 * (CurrentBar == 0 ? 0 : place[1]);
			place.Set(Math.Max(-0.999, Math.Min(0.999, x)));
			Value.Set(0.5 * Math.Log((1 + place[0]) / (1 - place[0])) + 0.5 * (CurrentBar == 0 ? 0 : Value[1]));
		}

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
