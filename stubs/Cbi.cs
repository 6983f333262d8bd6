// Stand-in for the host platform's instrument API (NinjaTrader.Cbi). The platform itself is not part
// of this project; this is a plain working replacement written from what the project's code calls.
using System;
using System.Collections.Generic;
using System.IO;
using NinjaTrader.Data;

namespace NinjaTrader.Cbi
{
	public enum Priority { Low, Medium, High }

	public class MasterInstrument
	{
		public string Name;
		public double TickSize = 0.25;
	}

	/// <summary>An instrument; market data played to it reaches every listener and is recorded.</summary>
	public class Instrument
	{
		private readonly List<MarketDataItemEventHandlerEx> listeners = new List<MarketDataItemEventHandlerEx>();
		private static readonly HashSet<string> recorded = new HashSet<string>();

		/// <summary>The folder that played market data is recorded in, a file per instrument and day.</summary>
		public static string RecordingFolder { get; set; } = Path.Combine(Path.GetTempPath(), "recordings");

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
			Record(e);
			foreach (MarketDataItemEventHandlerEx handler in listeners.ToArray())
				handler(this, e);
		}

		/// <summary>The file of the market data recorded for this instrument on a day.</summary>
		public string GetRecordingFile(DateTime date) { return Path.Combine(RecordingFolder, FullName, date.ToString("yyyyMMdd") + ".rec"); }

		/// <summary>Appends type, price, volume and time, written with VF_Bytes, to the day's file; a day played again in a new run is recorded afresh.</summary>
		private void Record(MarketDataEventArgs e)
		{
			VF_Bytes bytes = new VF_Bytes();
			bytes.Write((int)e.MarketDataType);
			bytes.Write(e.Price);
			bytes.Write((int)e.Volume);
			bytes.Write(e.Time);
			string file = GetRecordingFile(e.Time);
			lock (recorded)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				using (FileStream stream = new FileStream(file, recorded.Add(file) ? FileMode.Create : FileMode.Append))
					stream.Write(bytes.Out, 0, bytes.OutLength);
			}
		}

		public override string ToString() { return FullName; }
	}
}
