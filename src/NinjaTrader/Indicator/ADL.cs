/*
 * Accumulation/distribution indicator that publishes its single plotted series as AD, the first
 * entry of Values.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using NinjaTrader.Data;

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
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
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
