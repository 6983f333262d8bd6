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
	/// The CMO (Chande Momentum Oscillator) is a momentum oscillator.
	/// </summary>
	[Description("The CMO (Chande Momentum Oscillator) is a momentum oscillator.")]
	public class CMO : Indicator
	{
		#region Variables
		private DataSeries down;
		private DataSeries up;
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Blue, "CMO"));
			down = new DataSeries(this);
			up = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The sum of the rises less the sum of the falls over Period, over their total, in percent.
			double change = CurrentBar == 0 ? 0 : Input[0] - Input[1];
			up.Set(Math.Max(0, change));
			down.Set(Math.Max(0, -change));
			double rises = SUM(up, Period)[0];
			double falls = SUM(down, Period)[0];
			Value.Set(rises + falls == 0 ? 0 : 100 * (rises - falls) / (rises + falls));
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
