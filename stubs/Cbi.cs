// Stand-in for the host platform's instrument API (NinjaTrader.Cbi). The platform itself is not part
// of this project; this is a plain working replacement written from what the project's code calls.
using System;
using System.Collections.Generic;
using NinjaTrader.Data;

namespace NinjaTrader.Cbi
{
	public enum Priority { Low, Medium, High }

	public class MasterInstrument
	{
		public string Name;
		public double TickSize = 0.25;

		/// <summary>Rounds a price to the nearest tick.</summary>
		public double Round2TickSize(double price) { return Math.Round(price / TickSize) * TickSize; }
	}

	/// <summary>An instrument; market data played to it reaches every listener.</summary>
	public class Instrument
	{
		private readonly List<MarketDataItemEventHandlerEx> listeners = new List<MarketDataItemEventHandlerEx>();

		public Instrument(string name, double tickSize)
		{
			FullName = name;
			MasterInstrument = new MasterInstrument { Name = name, TickSize = tickSize };
		}

		public string FullName { get; private set; }
		public MasterInstrument MasterInstrument { get; private set; }

		public void AddMarketDataHandler(MarketDataItemEventHandlerEx handler) { listeners.Add(handler); }
		public void RemoveMarketDataHandler(MarketDataItemEventHandlerEx handler) { listeners.Remove(handler); }

		/// <summary>Hands one item of market data to the listeners.</summary>
		public void Play(MarketDataEventArgs e)
		{
			e.Instrument = this;
			foreach (MarketDataItemEventHandlerEx handler in listeners.ToArray())
				handler(this, e);
		}

		public override string ToString() { return FullName; }
	}
}
