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
	/// The Directional Movement Index.
	/// </summary>
	[Description("The Directional Movement Index.")]
	public class DMI : Indicator
	{
		#region Variables
		private int period = 14;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.DarkGreen, "DMI"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// +DI less -DI over their sum, in percent.
			double diPlus = DM(Period).Values[1][0];
			double diMinus = DM(Period).Values[2][0];
			Value.Set(diPlus + diMinus == 0 ? 0 : 100 * (diPlus - diMinus) / (diPlus + diMinus));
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
