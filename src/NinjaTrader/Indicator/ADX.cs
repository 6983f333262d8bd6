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
	/// The ADX (Average Directional Index) measures the strength of a prevailing trend as well as whether movement exists in the market.
	/// </summary>
	[Description("The ADX (Average Directional Index) measures the strength of a prevailing trend as well as whether movement exists in the market.")]
	public class ADX : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.DarkGreen, "ADX"));
			Add(new Line(Color.DarkViolet, 25, "Lower"));
			Add(new Line(Color.DarkViolet, 75, "Upper"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// DM computes the ADX with +DI and -DI.
			Value.Set(DM(Period)[0]);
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
