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
	/// The Keltner Channel is a similar indicator to Bollinger Bands. Here the midline is a standard moving average with the upper and lower bands offset by the average range.
	/// </summary>
	[Description("The Keltner Channel is a similar indicator to Bollinger Bands. Here the midline is a standard moving average with the upper and lower bands offset by the average range.")]
	public class KeltnerChannel : Indicator
	{
		#region Variables
		private DataSeries range;
		private double offsetMultiplier = 1.5;
		private int period = 10;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			range = new DataSeries(this);
			Add(new Plot(Color.DarkBlue, "Midline"));
			Add(new Plot(Color.Blue, "Upper"));
			Add(new Plot(Color.Blue, "Lower"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			range.Set(High[0] - Low[0]);
			double mid = SMA(Typical, Period)[0], offset = OffsetMultiplier * SMA(range, Period)[0];
			Values[0].Set(mid);
			Values[1].Set(mid + offset);
			Values[2].Set(mid - offset);
		}

		#region Properties
		[Description("Offset multiplier")]
		[Category("Parameters")]
		public double OffsetMultiplier
		{
			get { return offsetMultiplier; }
			set { offsetMultiplier = value; }
		}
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
