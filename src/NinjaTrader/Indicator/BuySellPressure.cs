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
	/// This indicator is a real-time indicator and does not plot against historical data. Displays the buy and sell pressure of the current bar in percent of its volume.
	/// </summary>
	[Description("This indicator is a real-time indicator and does not plot against historical data. Displays the buy and sell pressure of the current bar in percent of its volume.")]
	public class BuySellPressure : Indicator
	{
		#region Variables
		private double ask;
		private int bar = -1;
		private double bid;
		private double buys;
		private double sells;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.DarkGreen, "BuyPressure"));
			Add(new Plot(Color.Red, "SellPressure"));
			CalculateOnBarClose = false;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Only a bar whose trades were seen live gets values.
			if (CurrentBar != bar)
				return;
			Values[0].Set(100 * buys / Volume[0]);
			Values[1].Set(100 * sells / Volume[0]);
		}

		/// <summary>
		/// Keeps the last bid and ask, and adds each trade's volume to the buys (at the ask or higher) or
		/// the sells (at the bid or lower) of the bar it went into.
		/// </summary>
		protected override void OnMarketData(MarketDataEventArgs e)
		{
			if (e.MarketDataType == MarketDataType.Ask)
				ask = e.Price;
			else if (e.MarketDataType == MarketDataType.Bid)
				bid = e.Price;
			else
			{
				if (bar != Bars.Count - 1)
				{
					bar = Bars.Count - 1;
					buys = sells = 0;
				}
				if (e.Price >= ask)
					buys += e.Volume;
				else if (e.Price <= bid)
					sells += e.Volume;
			}
		}

		#region Properties
		#endregion
	}
}
