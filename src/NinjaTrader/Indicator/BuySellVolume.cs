/*
 * Real-time buy/sell volume histogram. Its fields hold running buys and sells totals, the last bar
 * index and close seen, a firstPaint flag, and two ArrayLists of per-bar buy and sell values.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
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
		private double bid;
		private double ask;

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			// The buys stand on top of the sells: the first plot reaches buys plus sells.
			Add(new Plot(new Pen(Color.DarkGreen, 4), PlotStyle.Bar, "Buys"));
			Add(new Plot(new Pen(Color.Red, 4), PlotStyle.Bar, "Sells"));
			CalculateOnBarClose	= false;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			if (Historical || CurrentBar != lastBar)
				return;
			Values[0].Set(buys + sells);
			Values[1].Set(sells);
		}

		/// <summary>
		/// Keeps the last bid and ask, and counts each trade at the ask or higher as bought and
		/// at the bid or lower as sold, for the bar it builds.
		/// </summary>
		protected override void OnMarketData(MarketDataEventArgs e)
		{
			if (e.MarketDataType == MarketDataType.Bid)
				bid = e.Price;
			else if (e.MarketDataType == MarketDataType.Ask)
				ask = e.Price;
			else
			{
				if (Bars.Count - 1 != lastBar)
				{
					lastBar = Bars.Count - 1;
					buys = sells = 0;
				}
				if (e.Price >= ask)
					buys += e.Volume;
				else if (e.Price <= bid)
					sells += e.Volume;
			}
		}
	}
}
