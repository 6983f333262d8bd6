/*
 * Accumulation/distribution indicator that publishes its single plotted series as AD, the first
 * entry of Values.
 */
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	[Description("The Accumulation/Distribution (AD) study attempts to quantify the amount of volume flowing into or out of an instrument by identifying the position of the close of the period in relation to that period’s high/low range.")]
	public class ADL : Indicator
	{
		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Orange, "AD"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			double range = High[0] - Low[0];
			AD.Set((CurrentBar == 0 ? 0 : AD[1]) + (range == 0 ? 0 : (Close[0] - Low[0] - (High[0] - Close[0])) / range * Volume[0]));
		}

		#region Properties
		/// <summary>
		/// Browsable(false) hides the series from the property grid, and XmlIgnore keeps it out of
		/// saved settings, because it holds computed values rather than user input.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public DataSeries AD
		{
			get { return Values[0]; }
		}
		#endregion
	}
}
