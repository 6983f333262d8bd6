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
		private double lastPrice;
		private bool isBuy;
		private ActionBarType actionBarType;
		private int historyBarIndex;

		internal VolumeProfileCalculator(Indicator ind, double tickSize, int pricesPerRow, Bars basedBars, TimeSpan sessionBegin, TimeSpan sessionEnd, DeltaCalculationType deltaCalculationType, ActionBarType actionBarType, int maxContinuationBarSize)
		{
			indicator = ind;
			this.tickSize = tickSize;
			PricesPerRow = pricesPerRow;
			bars = basedBars;
			this.sessionBegin = sessionBegin;
			this.sessionEnd = sessionEnd;
			this.deltaCalculationType = deltaCalculationType;
			this.actionBarType = actionBarType;
			TicksPerBar = maxContinuationBarSize;
			periodsByIndex = new Dictionary<int, ProfilePeriod>();
			SessionsByDate = new Dictionary<DateTime, ProfileSession>();
		}
		private int PriceToTicks(double price)
		{
			return (int)Math.Round(price / tickSize);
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
				DateTime barTime = time;
				// For an index below bars.Count, the bar time replaces the caller's time as the
				// period start; a later index, such as the bar still forming, keeps the caller's.
				if (index < bars.Count)
				{
					barTime = bars.Get(index).Time;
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
					Sessions.Insert(Sessions.FindLastIndex(s => s.StartTime < sessionDate) + 1, cachedSession);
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

		/// <summary>
		/// The start of the session that a time falls in: the last session begin at or before it.
		/// </summary>
		internal DateTime GetSessionDate(DateTime time)
		{
			DateTime start = time.Date + sessionBegin;
			return time < start ? start.AddDays(-1) : start;
		}

		internal void Reset()
		{
		}
		/// <summary>
		/// Adds a trade to the bar that its time falls in, as a replay of recorded data does.
		/// </summary>
		internal void AddBar(DateTime time, double price, int volume, double bid, double ask)
		{
			if (!IsInSession(time))
			{
				return;
			}
			GetPeriodAt(time, ref historyBarIndex);
			AddTradeData(historyBarIndex, time, price, volume, bid, ask);
		}
		internal void AddTradeData(int barIndex, DateTime time, double price, int volume, double bid, double ask)
		{
			if (!IsInSession(time))
			{
				return;
			}
			currentSession = GetOrCreateSession(time);
			AddTradeToPeriod(GetOrCreatePeriod(barIndex, time), time, price, volume, bid, ask);
		}

		/// <summary>
		/// Counts the trade as buy or sell volume at its price row, in the bar's period and in the
		/// session. An unchanged tick, or a trade between bid and ask, keeps the last side.
		/// </summary>
		private void AddTradeToPeriod(ProfilePeriod period, DateTime time, double price, int volume, double bid, double ask)
		{
			if (deltaCalculationType == DeltaCalculationType.BidAsk)
			{
				isBuy = price >= ask ? true : price <= bid ? false : isBuy;
			}
			else
			{
				isBuy = price > lastPrice ? true : price < lastPrice ? false : isBuy;
			}
			lastPrice = price;
			int row = (int)Math.Floor((double)PriceToTicks(price) / PricesPerRow);
			if (ActiveBar == null || !ActiveBar.Continues(row))
			{
				ActiveBar = new ProfileBar(time, ++barCounter, actionBarType, TicksPerBar, tickSize * PricesPerRow);
				ActiveBar.Continues(row);
			}
			foreach (ProfilePeriod target in new ProfilePeriod[] { period, currentSession, ActiveBar })
			{
				ProfileLevel level = target.GetLevel(row);
				level.PriceTicks = row * PricesPerRow;
				if (isBuy)
				{
					level.BuyVolume += volume;
					target.BuyVolume += volume;
				}
				else
				{
					level.SellVolume += volume;
					target.SellVolume += volume;
				}
				target.TotalVolume += volume;
				target.MaxLevel = Math.Max(target.MaxLevel, level.ComputeTotal());
				target.MaxDelta = Math.Max(target.MaxDelta, target.BuyVolume - target.SellVolume);
				target.MinDelta = Math.Min(target.MinDelta, target.BuyVolume - target.SellVolume);
			}
			period.CumDelta = currentSession.BuyVolume - currentSession.SellVolume;
			period.CumVolume = currentSession.ComputeTotal();
		}

		/// <summary>
		/// A session runs from its begin for the span to its end; equal times make it a whole day.
		/// </summary>
		private bool IsInSession(DateTime time)
		{
			TimeSpan length = sessionEnd - sessionBegin;
			return time - GetSessionDate(time) < (length > TimeSpan.Zero ? length : length + TimeSpan.FromDays(1));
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
				return BuyVolume + SellVolume;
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
				Levels = Items;
			}
			internal void Populate(bool rebuild, int start, int end, LevelKind kind, ProfilePeriod source, ProfileLevel level, int count)
			{
			}
			protected override void Expand(int index)
			{
				base.Expand(index);
				levelStart = FirstIndex;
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
			internal int MaxDelta, MinDelta, CumDelta, CumVolume;
			internal ProfilePeriod(DateTime time, int index)
			{
				StartTime = time;
				BarNumber = index;
				Items = new List<ProfileLevel>();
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
				Previous = previous;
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
			/// <summary>
			/// Grows Items with empty levels until it covers the index.
			/// </summary>
			protected virtual void Expand(int index)
			{
				if (Items.Count == 0)
				{
					FirstIndex = index;
				}
				for (; index < FirstIndex; FirstIndex--)
				{
					Items.Insert(0, new ProfileLevel());
				}
				while (index >= FirstIndex + Items.Count)
				{
					Items.Add(new ProfileLevel());
				}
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
			internal ProfileBar(DateTime time, int index, ActionBarType actionBarType, int maxContinuationBarSize, double basePrice) : base(time, index)
			{
				this.actionBarType = actionBarType;
				this.maxContinuationBarSize = maxContinuationBarSize;
				this.basePrice = basePrice;
			}
			/// <summary>
			/// Takes a trade's row as the new close while the bar goes on: a continuation bar ends
			/// when its range would pass its size, a pullback bar, once it has moved from its open,
			/// when price comes back its size from the extreme of its direction.
			/// </summary>
			internal bool Continues(int row)
			{
				if (Items.Count == 0)
				{
					barStart = row;
				}
				else if (actionBarType == ActionBarType.Continuation ? Math.Max(lastLevel, row) - Math.Min(firstLevel, row) > maxContinuationBarSize : barEnd > barStart ? row <= lastLevel - maxContinuationBarSize : barEnd < barStart && row >= firstLevel + maxContinuationBarSize)
				{
					return false;
				}
				barEnd = row;
				return true;
			}
			internal void InitBar(int index, LevelKind kind, ProfilePeriod source, int start, int end)
			{
			}
			private void UpdateRange()
			{
				firstLevel = FirstIndex;
				lastLevel = FirstIndex + Items.Count - 1;
			}
			protected override void Expand(int index)
			{
				base.Expand(index);
				UpdateRange();
			}
			private void Recalculate()
			{
			}
			private double GetLevelPrice(int index)
			{
				return index * basePrice;
			}
			public double Close
			{
				get
				{
					return GetLevelPrice(barEnd);
				}
			}
			public double High
			{
				get
				{
					return GetLevelPrice(lastLevel);
				}
			}
			public double Low
			{
				get
				{
					return GetLevelPrice(firstLevel);
				}
			}
			public double Open
			{
				get
				{
					return GetLevelPrice(barStart);
				}
			}
			public DateTime Time
			{
				get
				{
					return StartTime;
				}
			}
			public int Volume
			{
				get
				{
					return ComputeTotal();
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
