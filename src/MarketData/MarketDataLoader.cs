/*
 * Reads stored profile snapshot records from a file and holds per-instrument state for market data
 * events. LoadRecords opens the file for shared reading and reads eight equal-sized blocks in
 * order. It loads each block into a VF_Bytes reader and passes that to ReadRecord, which turns it
 * into a ProfileSnapshot or null. The instance fields hold a byte buffer, read counters, an entry
 * list, the instrument and the latest MarketDataEventArgs.
 */
using System;
using System.IO;
using Footprint.Persistence;
using NinjaTrader.Cbi;
using NinjaTrader.Data;

namespace MarketData
{
	internal class MarketDataLoader
	{
		private const int BufferSlots = 11;
		/// <summary>
		/// A recorded item: its type (Int32), price (Double), volume (Int32) and time (DateTime).
		/// </summary>
		private const int RecordSize = 24;
		private byte[] buffer;
		private int bytesRead;
		private int bufferLength;
		private int bufferedDataSize;
		private int fileBytesRead;
		private DateTime lastUpdateTime;
		private System.Collections.ArrayList entries;
		private int entryLimit;
		private Instrument instrument;
		private MarketDataEventArgs data;
		private bool executeUpdate;
		private bool pauseUpdate;
		private DateTime previousTime;
		private DateTime currentDate;
		private int barsRequired;

		/// <summary>
		/// Reads the instrument's recording of the day, when there is one.
		/// </summary>
		internal MarketDataLoader(Instrument instrument, DateTime date)
		{
			this.instrument = instrument;
			currentDate = date.Date;
			string file = instrument.GetRecordingFile(currentDate);
			buffer = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
			bufferLength = buffer.Length;
		}

		/// <summary>
		/// The time of the next record, which follows its type, price and volume.
		/// </summary>
		internal DateTime ReadTimestamp() {return DateTime.FromBinary(BitConverter.ToInt64(buffer, bytesRead + 16));}

		/// <summary>
		/// Hands the handler, in order, the recorded items of each day from one time to the other;
		/// false when the handler stops it by answering false.
		/// </summary>
		internal static bool ShouldProcess(Instrument instrument, DateTime from, DateTime to, MarketDataItemEventHandlerEx handler)
		{
			for (DateTime day = from.Date; day <= to; day = day.AddDays(1))
			{
				MarketDataLoader loader = new MarketDataLoader(instrument, day);
				try
				{
					while (loader.HasData() && loader.ReadTimestamp() <= to)
					{
						loader.Process();
						if (loader.data.Time >= from && !handler(loader, loader.data))
						{
							return false;
						}
					}
				}
				finally
				{
					loader.Cleanup();
				}
			}
			return true;
		}

		private string GetDescription() {return "";}
		/// <summary>
		/// Moves on to the next record.
		/// </summary>
		private void Update()
		{
			bytesRead += RecordSize;
		}
		/// <summary>
		/// Takes the item that Process has read as the current one.
		/// </summary>
		internal void OnMarketData(object sender, MarketDataEventArgs e)
		{
			data = e;
		}
		private bool CanRead() {return bufferLength - bytesRead >= RecordSize;}
		internal bool HasData() {return buffer != null && CanRead();}

		/// <summary>
		/// A negative leading Int32 marks an empty slot, so null comes back and nothing more is
		/// read. Otherwise the next Int32 is the payload size, which is passed together with the
		/// reader to the ProfileSnapshot constructor.
		/// </summary>
		private static ProfileSnapshot ReadRecord(VF_Bytes reader)
		{
			int marker = reader.ReadInt32();
			if (marker < 0)
			{
				return null;
			}
			int size = reader.ReadInt32();
			return new ProfileSnapshot(reader, size);
		}

		/// <summary>
		/// Reads the next record with VF_Bytes.
		/// </summary>
		private void Process()
		{
			VF_Bytes reader = new VF_Bytes();
			byte[] record = new byte[RecordSize];
			Buffer.BlockCopy(buffer, bytesRead, record, 0, RecordSize);
			reader.Reset(record);
			OnMarketData(this, new MarketDataEventArgs { MarketDataType = (MarketDataType)reader.ReadInt32(), Price = reader.ReadDouble(), Volume = reader.ReadInt32(), Time = reader.ReadDateTime(), Instrument = instrument });
			Update();
		}

		/// <summary>
		/// Always returns an array of exactly eight entries, one per block, where a null entry
		/// means that block's marker was negative or the file did not hold that block whole.
		/// </summary>
		internal static ProfileSnapshot[] LoadRecords(string path)
		{
			FileStream stream = null;
			// If opening or reading throws, the finally below closes the stream and the exception
			// propagates, so no partly filled array is returned.
			ProfileSnapshot[] records = new ProfileSnapshot[8];
			try
			{
				// The block size is whatever ProfileSnapshot.GetFormatVersion returns, and each
				// pass reads that many bytes into the same buffer.
				byte[] bytes = new byte[ProfileSnapshot.GetFormatVersion()];
				// OpenOrCreate makes an empty file when none exists, and FileShare.ReadWrite lets
				// other handles keep writing the file during the read.
				stream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite);
				stream.Seek(0L, SeekOrigin.Begin);
				for (int i = 0; i < 8; i++)
				{
					// A block that the file does not hold whole stays an empty slot, as do the
					// blocks after it.
					if (stream.Read(bytes, 0, bytes.Length) < bytes.Length)
					{
						break;
					}
					// A new reader is reset onto the buffer on each pass, so each record is parsed
					// from the start of its own block.
					VF_Bytes reader = new VF_Bytes();
					reader.Reset(bytes);
					ProfileSnapshot snapshot = ReadRecord(reader);
					if (snapshot != null)
					{
						snapshot.Scale = snapshot.PriceLevel;
					}
					records[i] = snapshot;
				}
			}
			finally
			{
				// The stream is still null if the FileStream constructor threw, and this check
				// keeps a NullReferenceException from hiding that exception.
				if (stream != null)
				{
					stream.Close();
				}
			}
			return records;
		}

		internal bool IsOpen() {return true;}
		private void Cleanup()
		{
			buffer = null;
			bufferLength = 0;
		}
	}
}
