/*
 * Aroon oscillator indicator with one user parameter, Period, the lookback bar count listed under
 * Parameters in the property grid.
 */
using System.ComponentModel;
using System.Drawing;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	[Description("The Aroon Oscillator is based upon his Aroon Indicator. Much like the Aroon Indicator, the Aroon Oscillator measures the strength of a trend.")]
	public class AroonOscillator : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Blue, "AroonOscillator"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			Value.Set(Aroon(Period).Up[0] - Aroon(Period).Down[0]);
		}

		#region Properties
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get{ return period;}
			set{ period=value;}
		}
		#endregion
	}
}
