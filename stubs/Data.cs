// Stand-in for the host platform's data API (NinjaTrader.Data): series, bars, bar types and periods.
// The platform itself is not part of this project; this is a plain working replacement written from
// what the project's code calls.
using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;

namespace NinjaTrader.Data
{
	public interface IDataSeries
	{
		/// <summary>The value barsAgo bars before the reader's current bar.</summary>
		double this[int barsAgo] { get; }
		int Count { get; }
		/// <summary>The value at an absolute bar index.</summary>
		double GetValueAt(int index);
	}

	/// <summary>A value per bar, read by bars ago from its owner's current bar.</summary>
	public class DataSeries : IDataSeries
	{
		private readonly NinjaScriptBase owner;
		private readonly List<double> values = new List<double>();
		private readonly List<bool> isSet = new List<bool>();

		public DataSeries(NinjaScriptBase owner) { this.owner = owner; }

		public double this[int barsAgo]
		{
			get { owner.Update(); return GetAt(owner.CurrentBar - barsAgo); }
		}

		public int Count { get { return values.Count; } }

		public double GetValueAt(int index) { owner.Update(index); return GetAt(index); }

		private double GetAt(int index)
		{
			if (index < 0 || index > owner.CurrentBar)
				throw new ArgumentOutOfRangeException("barsAgo");
			return index < values.Count ? values[index] : 0;
		}

		public void Set(double value) { Set(0, value); }

		public void Set(int barsAgo, double value)
		{
			int index = owner.CurrentBar - barsAgo;
			while (values.Count <= index) { values.Add(0); isSet.Add(false); }
			values[index] = value;
			isSet[index] = true;
		}

		public void Reset() { Reset(0); }

		public void Reset(int barsAgo)
		{
			int index = owner.CurrentBar - barsAgo;
			if (index < values.Count) { values[index] = 0; isSet[index] = false; }
		}

		public bool ContainsValue(int barsAgo)
		{
			int index = owner.CurrentBar - barsAgo;
			return index >= 0 && index < isSet.Count && isSet[index];
		}
	}

	/// <summary>One of a bar's prices (or its volume), read relative to a script's current bar.</summary>
	public class PriceSeries : IDataSeries
	{
		private readonly NinjaScriptBase owner;
		private readonly Func<IBar, double> field;

		internal PriceSeries(NinjaScriptBase owner, Func<IBar, double> field) { this.owner = owner; this.field = field; }

		public double this[int barsAgo] { get { return GetValueAt(owner.CurrentBar - barsAgo); } }
		public int Count { get { return owner.Bars.Count; } }
		public double GetValueAt(int index) { return field(owner.Bars.Get(index)); }
	}

	/// <summary>Another script's series read relative to this script's current bar.</summary>
	public class SeriesView : IDataSeries
	{
		internal readonly IDataSeries Source;
		private readonly NinjaScriptBase owner;

		internal SeriesView(IDataSeries source, NinjaScriptBase owner)
		{
			Source = source is SeriesView ? ((SeriesView)source).Source : source;
			this.owner = owner;
		}

		public double this[int barsAgo] { get { return Source.GetValueAt(owner.CurrentBar - barsAgo); } }
		public int Count { get { return Source.Count; } }
		public double GetValueAt(int index) { return Source.GetValueAt(index); }
	}

	public class TimeSeries
	{
		private readonly NinjaScriptBase owner;
		internal TimeSeries(NinjaScriptBase owner) { this.owner = owner; }
		public DateTime this[int barsAgo] { get { return owner.Bars.Get(owner.CurrentBar - barsAgo).Time; } }
	}

	public interface IBar
	{
		double Open { get; }
		double High { get; }
		double Low { get; }
		double Close { get; }
		DateTime Time { get; }
		int Volume { get; }
		bool FirstBarOfSession { get; }
		DailyBar Daily { get; }
	}

	/// <summary>A trading day's bar; the project only names the type.</summary>
	public class DailyBar
	{
	}

	public class Bar : IBar
	{
		public double Open { get; set; }
		public double High { get; set; }
		public double Low { get; set; }
		public double Close { get; set; }
		public DateTime Time { get; set; }
		public int Volume { get; set; }
		public bool FirstBarOfSession { get; set; }
		public DailyBar Daily { get { return null; } }
	}

	public enum PeriodType { Tick, Volume, Second, Minute, Day, Week, Month, Year, Range, Reversal }

	public class Period
	{
		public PeriodType Id;
		public int Value;
		public BarsType BarsType;

		public Period(PeriodType id, int value) { Id = id; Value = value; BarsType = BarsType.GetInstance(id); }

		public override string ToString() { return BarsType != null ? BarsType.ToString(this) : Value + " " + Id; }
	}

	/// <summary>The bars a bar type builds from the data the host feeds it.</summary>
	public class Bars
	{
		private readonly List<Bar> bars = new List<Bar>();

		public Bars(Instrument instrument, Period period) { Instrument = instrument; Period = period; }

		public Instrument Instrument { get; private set; }
		public Period Period { get; private set; }
		public BarsType BarsType { get { return Period.BarsType; } }
		public int Count { get { return bars.Count; } }
		public bool IsRealtime { get; set; }
		/// <summary>The times of day that the trading session begins and ends; equal times make it the whole day.</summary>
		public TimeSpan SessionBegin { get; set; }
		public TimeSpan SessionEnd { get; set; }
		/// <summary>Counts the changes to the bars, so that scripts see when the last bar changed.</summary>
		public int Revision { get; private set; }
		/// <summary>The number of pieces of data the last bar holds.</summary>
		public int TickCount { get; private set; }

		/// <summary>Feeds one piece of data through the bar type.</summary>
		public void Add(double open, double high, double low, double close, DateTime time, int volume, bool isRealtime)
		{
			IsRealtime = isRealtime;
			BarsType.Add(this, open, high, low, close, time, volume, isRealtime);
		}

		internal void AddBar(double open, double high, double low, double close, DateTime time, int volume)
		{
			bool first = bars.Count == 0 || bars[bars.Count - 1].Time.Date != time.Date;
			bars.Add(new Bar { Open = open, High = high, Low = low, Close = close, Time = time, Volume = volume, FirstBarOfSession = first });
			TickCount = 1;
			Revision++;
		}

		internal void UpdateBar(double high, double low, double close, DateTime time, int volume)
		{
			Bar bar = bars[bars.Count - 1];
			bar.High = Math.Max(bar.High, high);
			bar.Low = Math.Min(bar.Low, low);
			bar.Close = close;
			bar.Time = time;
			bar.Volume += volume;
			TickCount++;
			Revision++;
		}

		public IBar Get(int index) { return bars[index]; }

		/// <summary>The index of the first bar whose time is at or after the time given.</summary>
		public int GetBar(DateTime time)
		{
			for (int i = 0; i < bars.Count; i++)
				if (bars[i].Time >= time)
					return i;
			return bars.Count - 1;
		}

		public double GetOpen(int index) { return bars[index].Open; }
		public double GetHigh(int index) { return bars[index].High; }
		public double GetLow(int index) { return bars[index].Low; }
		public double GetClose(int index) { return bars[index].Close; }
		public double GetVolume(int index) { return bars[index].Volume; }
		public DateTime GetTime(int index) { return bars[index].Time; }
	}

	/// <summary>Base of the bar types: builds bars from data and answers the host's questions.</summary>
	public abstract class BarsType : ICloneable
	{
		private static readonly List<BarsType> types = new List<BarsType>();
		protected static bool registered;

		public static bool Register(BarsType type)
		{
			types.Add(type);
			return true;
		}

		/// <summary>The registered bar type of a period type (MinuteBarsType for Minute), registering it first.</summary>
		public static BarsType GetInstance(PeriodType id)
		{
			Type type = typeof(BarsType).Assembly.GetType("NinjaTrader.Data." + id + "BarsType");
			if (type == null)
				return null;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			return types.Find(t => t.GetType() == type);
		}

		protected void AddBar(Bars bars, double open, double high, double low, double close, DateTime time, int volume, bool isRealtime)
		{ bars.AddBar(open, high, low, close, time, volume); }

		protected void UpdateBar(Bars bars, double open, double high, double low, double close, DateTime time, int volume, bool isRealtime)
		{ bars.UpdateBar(high, low, close, time, volume); }

		/// <summary>The start of the bar that a time falls in, for time-based types.</summary>
		protected virtual DateTime TimeToBarTime(DateTime time, DateTime periodStart, int periodValue) { return time; }

		public abstract void Add(Bars bars, double open, double high, double low, double close, DateTime time, int volume, bool isRealtime);
		public abstract PeriodType BuiltFrom { get; }
		public abstract string ChartDataBoxDate(DateTime time);
		public abstract string ChartLabel(ChartControl chartControl, DateTime time);
		public abstract object Clone();
		public abstract int DaysBack { get; }
		public abstract int DefaultValue { get; }
		public abstract string DisplayName { get; }
		public abstract bool IsIntraday { get; }
		public abstract bool IsTimeBased { get; }
		public abstract int MaxLookBackDays { get; }
		public abstract int MaxValue { get; }
		public abstract double GetPercentComplete(Bars bars, DateTime now);
		public abstract int SortOrder { get; }
		public abstract string ToString(Period period);
	}

	/// <summary>Decides whether a tick reaches the bars.</summary>
	public abstract class TickFilter
	{
		public abstract bool OnTick();
	}

	public enum MarketDataType { Ask, Bid, Last }

	public class MarketDataEventArgs : EventArgs
	{
		public MarketDataType MarketDataType;
		public double Price;
		public long Volume;
		public DateTime Time;
		public Instrument Instrument;
	}

	public delegate bool MarketDataItemEventHandlerEx(object sender, MarketDataEventArgs e);

	public enum PivotRange { Daily, Weekly, Monthly }

	public enum HLCCalculationMode { CalcFromIntradayData, DailyBars, UserDefinedValues }

	public enum DeviationType { Percent, Points }

	public enum ChartPattern
	{
		BearishBeltHold, BearishEngulfing, BearishHarami, BearishHaramiCross, BullishBeltHold, BullishEngulfing,
		BullishHarami, BullishHaramiCross, DarkCloudCover, Doji, DownsideTasukiGap, EveningStar, FallingThreeMethods,
		Hammer, HangingMan, InvertedHammer, MorningStar, PiercingLine, RisingThreeMethods, ShootingStar,
		StickSandwich, ThreeBlackCrows, ThreeWhiteSoldiers, UpsideGapTwoCrows, UpsideTasukiGap
	}
}
