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
	/// The Ease of Movement indicator relates the price change to the volume.
	/// </summary>
	[Description("The Ease of Movement indicator relates the price change to the volume.")]
	public class EaseOfMovement : Indicator
	{
		#region Variables
		private DataSeries emv;
		private int smoothing = 14;
		private int volumeDivisor = 10000;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Blue, "EaseOfMovement"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
			emv = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The midpoint's move over the box ratio (volume / VolumeDivisor over the range), smoothed by an EMA.
			double move = CurrentBar == 0 ? 0 : Median[0] - Median[1];
			emv.Set(Volume[0] == 0 ? 0 : move * (High[0] - Low[0]) * VolumeDivisor / Volume[0]);
			Value.Set(EMA(emv, Smoothing)[0]);
		}

		#region Properties
		[Description("Smoothing")]
		[Category("Parameters")]
		public int Smoothing
		{
			get { return smoothing; }
			set { smoothing = Math.Max(1, value); }
		}
		[Description("Volume divisor")]
		[Category("Parameters")]
		public int VolumeDivisor
		{
			get { return volumeDivisor; }
			set { volumeDivisor = Math.Max(1, value); }
		}
		#endregion
	}
}
