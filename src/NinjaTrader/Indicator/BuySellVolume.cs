/*
 * Real-time buy/sell volume histogram. Its fields hold running buys and sells totals, the last bar
 * index and close seen, a firstPaint flag, and two ArrayLists of per-bar buy and sell values.
 */
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using System.Drawing.Drawing2D;


namespace NinjaTrader.Indicator
{
	/// <summary>
	/// This indicator is a real-time indicator and does not plot against historical data.
	/// Plots a histogram splitting volume between trades
	/// at the ask or higher and trades at the bid and lower.
	/// </summary>
	[NinjaTrader.Gui.Design.DisplayNameAttribute("BuySellVolume")]
	[Description("This indicator is a real-time indicator and does not plot against historical data. Plots a histogram splitting volume between trades at the ask or higher and trades at the bid and lower.")]
	public class BuySellVolume : Indicator
	{
		private int lastBar;
		/// <summary>
		/// ArrayList stores each value boxed as object, so reading one back needs a cast to the
		/// stored type.
		/// </summary>
		private ArrayList buyValues;
		private ArrayList sellValues;
		private double buys;
		private bool firstPaint;
		private double sells;
		private double lastClose;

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
	}
}
