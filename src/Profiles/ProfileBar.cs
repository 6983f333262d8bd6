/*
 * Holds the state of one volume profile bar: OHLC and median prices, buy, sell, net and total
 * volume, value-area bounds, tick range and counts. It also keeps a Hashtable of PriceLevel
 * objects keyed by price. GetLevel is the lookup-or-create entry point for that table, so each
 * distinct price gets one PriceLevel, made on first request. Each bar links back through
 * PreviousBar and shares a MarketProfileCalculator, which gets every price passed to GetLevel
 * through its GetLevelIndex call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Footprint.ProfileCalculation;
using PriceLevels;
using Profiles.Bars;

namespace Profiles
{
	internal class ProfileBar
	{
		internal bool IsComplete;
		/// <summary>
		/// Maps boxed double prices to PriceLevel objects and is filled by GetLevel.
		/// </summary>
		internal Hashtable PriceLevels;
		internal int TickCount;
		internal double HighPrice;
		internal double LowPrice;
		internal double OpenPrice;
		internal double ClosePrice;
		internal double MedianPrice;
		internal int VolumeCount;
		internal MarketProfileCalculator MarketProfile;
		internal double ValueAreaHigh;
		internal double ValueAreaLow;
		internal bool IsValueArea;
		internal double NetVolume;
		internal double TotalVolume;
		internal double BuyVolume;
		internal double SellVolume;
		/// <summary>
		/// Points to the preceding bar, so bars form a backward chain.
		/// </summary>
		internal ProfileBar PreviousBar;
		internal DateTime SessionDate;
		internal int SessionId;
		internal DateTime DebugTime;
		internal DateTime EntryTime;
		internal DateTime ExitTime;
		internal int BarNumber;
		internal ArrayList Levels;
		private SortedList<TimeSpan, TimeSpan> timeRanges;
		internal double Height;
		internal double Range;
		internal int FirstTick;
		internal int LastTick;
		private bool isDebug;
		private bool isTracing;
		private string name;
		internal int UpCount;
		internal int DownCount;
		internal int Slot;
		internal int Rank;
		internal int SlotIndex;
		internal double Weight;

		internal ProfileBar(MarketProfileCalculator marketProfile, int barNo, DateTime sessionId, DateTime debugTime)
		{
		}

		internal void Finish()
		{
		}
		private void Log(string format, params object[] args)
		{
		}
		internal void Recalculate()
		{
		}
		internal void Validate()
		{
		}
		internal int GetLevelIndex(BarSnapshot snapshot) {return 0;}
		internal string GetLevelName(BarSnapshot snapshot) {return "";}
		private DateTime NormalizeTime(DateTime time) {return DateTime.MinValue;}
		private TimeSpan GetTimeOfDay(DateTime time) {return TimeSpan.Zero;}
		internal double ScaleValue(double value) {return 0.0;}
		internal double NormalizeValue(double value) {return 0.0;}
		private int ToTicks(double value) {return 0;}
		private int ToIndex(double value) {return 0;}
		internal int CountTicks(BarSnapshot snapshot) {return 0;}
		internal int GetVersion() {return 0;}
		private double RoundPrice(double price) {return 0.0;}
		private double RoundToTick(double price) {return 0.0;}

		internal void AddTick(int index, DateTime time, double price, double bid, double ask, double last, int volume, bool isNewBar)
		{
		}

		internal double AverageRange() {return 0.0;}
		internal double MaxVolume() {return 0.0;}
		internal double MinVolume() {return 0.0;}
		internal double Delta() {return 0.0;}
		internal double AverageVolume() {return 0.0;}
		internal double Spread() {return 0.0;}

		/// <summary>
		/// Calling it twice with 101.25 returns the same PriceLevel object. Because the key is the
		/// raw double, 101.25 and 101.2500000001 would get separate levels.
		/// </summary>
		internal PriceLevel GetLevel(double price)
		{
			// Execution continues after logging, so a NaN price still gets a level. Hashtable
			// compares keys with Double.Equals, which treats NaN as equal to itself, so all NaN
			// lookups share one entry.
			if (double.IsNaN(price))
			{
				Log(NativeLoader.DecodeBase64Unicode("QABAAEAARQByAHIAbwByACAAVABpAGMAawBEAGEAdABhACAAcwB0AGEAcgB0ACAAdwBpAHQAaAAgAHAAcgBpAGMAZQAgAE4AYQBOAA=="), new object[0]);
			}
			// The calculator sees the price on every call, before the lookup, whether or not the
			// level already exists.
			MarketProfile.GetLevelIndex(price);
			// The Hashtable indexer returns null for a missing key instead of throwing, and that
			// null leads into the create branch.
			PriceLevel level = (PriceLevel)PriceLevels[price];
			if (level == null)
			{
				level = new PriceLevel(price);
				PriceLevels[price] = level;
			}
			return level;
		}

		internal void SetLevel(double price, PriceLevel level)
		{
		}
		internal string Description() {return "";}
		internal void SetDescription(string value)
		{
		}
		public bool IsEnabled() {return true;}
		public void SetEnabled(bool value)
		{
		}
		internal bool IsVisible() {return true;}
		internal void SetVisible(bool value)
		{
		}
		internal void AddEntry(BarSnapshot snapshot)
		{
		}
		internal void Reset()
		{
		}
	}
}
