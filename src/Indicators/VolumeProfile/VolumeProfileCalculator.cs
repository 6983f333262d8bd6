/*
 * Accumulates traded volume into price levels, per bar period and per session. Periods are stored
 * by bar index and linked to neighbouring indexes as they are created. Sessions are stored by a
 * date derived from each time. One-entry caches let consecutive trades in the same bar or session
 * skip the dictionary lookups. Sessions derive from periods and periods derive from levels, and a
 * bar period also exposes OHLC values through the bar interface.
 */
using System;
using System.Collections.Generic;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using Footprint.ProfileCalculation;
using Painters.Blank;
using Profiles.Bars;
using Painters.Zero;
using Painters.Labelled;
using Painters.Plain;
using Painters.Brushes;
using Painters.Minimal;
namespace Indicators.VolumeProfile
{
	internal class VolumeProfileCalculator
	{
		private double tickSize;
		private Bars bars;
		/// <summary>
		/// Each bar index is added once by GetOrCreatePeriod and is linked to the entries at index
		/// - 1 and index + 1 when those exist.
		/// </summary>
		private Dictionary<int, ProfilePeriod> periodsByIndex;
		internal int PricesPerRow;
		internal int MinBarIndex;
		internal int MaxBarIndex;
		internal int BarCountLimit;
		private bool isInitialized;
		private bool isUpdating;
		/// <summary>
		/// One-entry cache for GetPeriodAt, matched by comparing its StartTime with the requested
		/// time.
		/// </summary>
		private ProfilePeriod cachedPeriod;
		/// <summary>
		/// One-entry cache for GetOrCreateSession, matched by comparing its StartTime with the
		/// session date of the requested time.
		/// </summary>
		private ProfileSession cachedSession;
		private Indicator indicator;
		private int barCounter;
		internal bool IsClosed;
		internal bool IsFrozen;
		internal int SessionCount;
		/// <summary>
		/// FindSession and GetOrCreateSession both key this map through GetSessionDate, so they
		/// agree on which session a time belongs to.
		/// </summary>
		internal Dictionary<DateTime, ProfileSession> SessionsByDate;
		/// <summary>
		/// The sessions in time order.
		/// </summary>
		internal List<ProfileSession> Sessions = new List<ProfileSession>();
		private ProfileSession currentSession;
		internal ProfileRange PeakRange;
		internal ProfileRange LowestRange;
		internal int TicksPerBar;
		private DeltaCalculationType deltaCalculationType;
		private TimeSpan sessionBegin;
		private TimeSpan sessionEnd;
		internal MarketProfileCalculator Renderer;
		internal ProfileBar ActiveBar;
		private int rangeStart;
		private int rangeEnd;

		internal VolumeProfileCalculator(Indicator ind, double tickSize, int pricesPerRow, Bars basedBars, TimeSpan sessionBegin, TimeSpan sessionEnd, DeltaCalculationType daltaCalculationType, ActionBarType actionBarType, int maxContinuationBarSize)
		{
		}
		private int PriceToTicks(double price)
		{
			return 0;
		}
		/// <summary>
		/// Reuses the cached period when the time equals its StartTime. On a miss, it finds the bar
		/// index in the series, writes that index to barIndex, and fetches or creates the period.
		/// On a hit, barIndex is left unchanged, so the caller must keep the index from the earlier
		/// call for the same time.
		/// </summary>
		private ProfilePeriod GetPeriodAt(DateTime time, ref int barIndex)
		{
			if (cachedPeriod == null || time != cachedPeriod.StartTime)
			{
				barIndex = bars.GetBar(time);
				cachedPeriod = GetOrCreatePeriod(barIndex, time);
			}
			return cachedPeriod;
		}

		private ProfilePeriod GetOrCreatePeriod(int index, DateTime time)
		{
			ProfilePeriod period = null;
			if (!periodsByIndex.ContainsKey(index))
			{
				DateTime barTime = bars.Get(index).Time;
				// For an index at or beyond bars.Count, the caller's time replaces the bar time as
				// the period start.
				if (bars.Count <= index)
				{
					barTime = time;
				}
				period = new ProfilePeriod(barTime, index);
				// Links the new period to an existing predecessor, then links an existing
				// successor back to it. This keeps the chain ordered whatever order periods are
				// created in: with periods 4 and 6 present, creating 5 links 5 to 4 and 6 to 5.
				if (periodsByIndex.ContainsKey(index - 1))
				{
					period.LinkTo(periodsByIndex[index - 1], this);
				}
				if (periodsByIndex.ContainsKey(index + 1))
				{
					periodsByIndex[index + 1].LinkTo(period, this);
				}
				periodsByIndex.Add(index, period);
			}
			else
			{
				period = periodsByIndex[index];
			}
			return period;
		}

		/// <summary>
		/// Checks the cache before the dictionary, so a run of trades in one session costs one date
		/// computation and no map access. An unseen date gets a new session, which is registered
		/// before it is returned.
		/// </summary>
		private ProfileSession GetOrCreateSession(DateTime time)
		{
			DateTime sessionDate = GetSessionDate(time);
			if (cachedSession == null || sessionDate != cachedSession.StartTime)
			{
				if (!SessionsByDate.ContainsKey(sessionDate))
				{
					cachedSession = new ProfileSession(sessionDate, 0);
					SessionsByDate.Add(sessionDate, cachedSession);
				}
				else
				{
					cachedSession = SessionsByDate[sessionDate];
				}
			}
			return cachedSession;
		}

		/// <summary>
		/// Lookup only: an index with no period yet yields null, and no period is created.
		/// </summary>
		internal ProfilePeriod FindPeriod(int index)
		{
			if (periodsByIndex.ContainsKey(index))
			{
				return periodsByIndex[index];
			}
			return null;
		}

		internal ProfileSession FindSession(DateTime time)
		{
			// DateTime.MaxValue stands for the session in progress, which is returned without any
			// date lookup. Other unknown dates yield null.
			if (time == DateTime.MaxValue)
			{
				return currentSession;
			}
			DateTime sessionDate = GetSessionDate(time);
			if (SessionsByDate.ContainsKey(sessionDate))
			{
				return SessionsByDate[sessionDate];
			}
			return null;
		}

		private DateTime GetSessionDate(DateTime time)
		{
			return default(DateTime);
		}

		internal void Reset()
		{
		}
		internal void AddBar(DateTime time, double price, int volume, double bid, double ask)
		{
		}
		internal void AddTradeData(int barIndex, DateTime time, double price, int volume, double bid, double ask)
		{
		}

		private void AddTradeToPeriod(ProfilePeriod period, DateTime time, double price, int volume, double bid, double ask)
		{
		}

		private bool IsInSession(DateTime time)
		{
			return true;
		}

		internal void Finish()
		{
		}

		internal int CountLevels(ProfilePeriod period)
		{
			return 0;
		}

		internal int CountTrades(ProfilePeriod period)
		{
			return 0;
		}

		/// <summary>
		/// One price row: a price in ticks, with buy and sell volume counted separately.
		/// </summary>
		internal class ProfileLevel
		{
			internal int PriceTicks;
			internal int BuyVolume;
			internal int SellVolume;
			internal int ComputeTotal()
			{
				return 0;
			}

			internal void SetKind(int index, LevelKind kind)
			{
			}
			internal void MergeWith(ProfileLevel other)
			{
			}
		}

		/// <summary>
		/// Session-wide profile whose Levels list starts at absolute index levelStart, so index i
		/// lives at Levels[i - levelStart].
		/// </summary>
		internal class ProfileSession : ProfilePeriod
		{
			internal List<ProfileLevel> Levels;
			private int levelStart;
			internal ProfileRange StartRange;
			internal ProfileRange EndRange;
			internal int Offset;
			internal int Span;
			internal DateTime Start { get { return StartTime; } }
			internal ProfileSession(DateTime time, int index) : base(time, index)
			{
			}
			internal void Populate(bool rebuild, int start, int end, LevelKind kind, ProfilePeriod source, ProfileLevel level, int count)
			{
			}
			protected override void Expand(int index)
			{
			}
			/// <summary>
			/// Unlike ProfilePeriod.GetLevel, this never grows the list. For example, with
			/// levelStart 100 and 5 levels, indexes 100 to 104 map to positions 0 to 4, and 105
			/// returns null.
			/// </summary>
			internal ProfileLevel LevelAt(int index)
			{
				if (index >= levelStart && index < levelStart + Levels.Count)
				{
					return Levels[index - levelStart];
				}
				return null;
			}
		}

		internal class ProfileRange
		{
			internal int Start;
			internal int End;
			internal int Top;
			internal int Bottom;
			internal void Include(ProfileLevel level)
			{
			}
		}

		internal class ProfilePeriod : ProfileLevel
		{
			internal DateTime StartTime;
			internal int BarNumber;
			internal List<ProfileLevel> Items;
			internal int FirstIndex;
			internal ProfileRange Range;
			internal int LevelCount;
			internal int MaxLevel;
			internal bool IsComplete;
			internal bool HasChanges;
			internal double TotalVolume;
			internal ProfilePeriod Previous;
			internal int RowCount;
			internal int Priority;
			internal int Height;
			internal int Depth;
			internal bool IsSelected;
			internal ProfilePeriod(DateTime time, int index)
			{
			}
			internal void InitPeriod(int index, LevelKind kind, ProfileLevel level, int count)
			{
			}
			internal int IndexOf(ProfileLevel level)
			{
				return 0;
			}
			internal void LinkTo(ProfilePeriod previous, VolumeProfileCalculator owner)
			{
			}
			internal void Trim(int count)
			{
			}
			internal bool CanMerge(ProfileLevel level)
			{
				return true;
			}
			internal bool CanSplit(ProfileLevel level)
			{
				return true;
			}

			/// <summary>
			/// An index outside Items first goes to the virtual Expand, which ProfileSession and
			/// ProfileBar override. If Expand has not made Items and FirstIndex cover the index,
			/// the list indexer throws ArgumentOutOfRangeException.
			/// </summary>
			internal ProfileLevel GetLevel(int index)
			{
				if (index < FirstIndex || index >= FirstIndex + Items.Count)
				{
					Expand(index);
				}
				return Items[index - FirstIndex];
			}
			protected virtual void Expand(int index)
			{
			}
			internal bool Contains(int index, int low, int high)
			{
				return true;
			}
			internal void Clear()
			{
			}
		}

		/// <summary>
		/// Period that also implements the bar interface, exposing open, high, low, close, time and
		/// volume.
		/// </summary>
		internal class ProfileBar : ProfilePeriod, IBar
		{
			private int firstLevel;
			private int lastLevel;
			private int levelSpan;
			private double basePrice;
			private ActionBarType actionBarType;
			private int maxContinuationBarSize;
			private int barStart;
			private int barEnd;
			internal ProfileBar(DateTime time, int index) : base(time, index)
			{
			}
			internal void InitBar(int index, LevelKind kind, ProfilePeriod source, int start, int end)
			{
			}
			private void UpdateRange()
			{
			}
			protected override void Expand(int index)
			{
			}
			private void Recalculate()
			{
			}
			private double GetLevelPrice(int index)
			{
				return 0;
			}
			public double Close
			{
				get
				{
					return 0;
				}
			}
			public double High
			{
				get
				{
					return 0;
				}
			}
			public double Low
			{
				get
				{
					return 0;
				}
			}
			public double Open
			{
				get
				{
					return 0;
				}
			}
			public DateTime Time
			{
				get
				{
					return default(DateTime);
				}
			}
			public int Volume
			{
				get
				{
					return 0;
				}
			}
			public bool FirstBarOfSession
			{
				get
				{
					return true;
				}
			}
			public DailyBar Daily
			{
				get
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Kind argument taken by SetKind, Populate, InitPeriod and InitBar.
		/// </summary>
		public enum LevelKind
		{
			Primary,
			Secondary,
			Tertiary
		}
	}
}
