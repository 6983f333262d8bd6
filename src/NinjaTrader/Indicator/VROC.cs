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
	/// The VROC (Volume Rate-of-Change) shows whether or not a volume trend is developing.
	/// </summary>
	[Description("The VROC (Volume Rate-of-Change) shows whether or not a volume trend is developing.")]
	public class VROC : Indicator
	{
		#region Variables
		private int period = 14;
		private int smooth = 3;
		private DataSeries rateOfChange;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Blue, "VROC"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
			rateOfChange = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			double prior = Volume[Math.Min(Period, CurrentBar)];
			rateOfChange.Set(100 * (Volume[0] - prior) / prior);
			Value.Set(SMA(rateOfChange, Smooth)[0]);
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return period; }
			set { period = Math.Max(1, value); }
		}
		[Description("Number of bars for smoothing")]
		[Category("Parameters")]
		public int Smooth
		{
			get { return smooth; }
			set { smooth = Math.Max(1, value); }
		}
		#endregion
	}
}
