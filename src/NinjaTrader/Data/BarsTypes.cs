/*
 * Defines minute, month and day bar types for the platform, each as a partial class over BarsType.
 * Each type overrides the same members: adding a price update, the source period type, date and
 * axis label text, cloning, lookback and default values, display name, intraday and time-based
 * flags, progress of the current bar and sort order. Each static constructor registers one
 * instance through BarsType.Register and keeps the result in registered.
 */
using System;

using NinjaTrader.Indicator;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Data
{
	public partial class MinuteBarsType : BarsType
	{
		public override void Add(Bars bars, double open, double high, double low, double close, DateTime time, int volume, bool isRealtime)
		{
			DateTime barTime = GetBarTime(time, time.Date, bars.Period.Value, isRealtime);
			if (bars.Count == 0 || bars.GetTime(bars.Count - 1) != barTime)
				AddBar(bars, open, high, low, close, barTime, volume, isRealtime);
			else
				UpdateBar(bars, open, high, low, close, barTime, volume, isRealtime);
		}
		/// <summary>
		/// Minute bars are built from minute data.
		/// </summary>
		public override PeriodType BuiltFrom
		{
			get
			{
				return PeriodType.Minute;
			}
		}
		public override string ChartDataBoxDate(DateTime time)
		{
			return time.ToString("yyyy-MM-dd HH:mm");
		}
		public override string ChartLabel(ChartControl chartControl, DateTime time)
		{
			return time.ToString("HH:mm");
		}
		public override object Clone()
		{
			return new MinuteBarsType();
		}
		public override int DaysBack
		{
			get
			{
				return 5;
			}
		}
		public override int DefaultValue
		{
			get
			{
				return 1;
			}
		}
		public override string DisplayName
		{
			get
			{
				return Custom.Resource.NinjaScriptMinute;
			}
		}
		public override bool IsIntraday
		{
			get
			{
				return true;
			}
		}
		public override bool IsTimeBased
		{
			get
			{
				return true;
			}
		}
		public override int MaxLookBackDays
		{
			get
			{
				return 365;
			}
		}
		public override int MaxValue
		{
			get
			{
				return 1440;
			}
		}
		public override double GetPercentComplete(Bars bars, DateTime now)
		{
			if (bars.Count == 0)
				return 0;
			return Math.Min(1, Math.Max(0, 1 - (bars.GetTime(bars.Count - 1) - now).TotalMinutes / bars.Period.Value));
		}
		public override int SortOrder
		{
			get
			{
				return 6;
			}
		}
		/// <summary>
		/// Private helper that takes the incoming time, the period start, the period value and the
		/// real-time flag, and returns the end of the bar that the time falls in.
		/// </summary>
		private DateTime GetBarTime(DateTime time, DateTime periodStart, int periodValue, bool isRealtime)
		{
			long period = TimeSpan.FromMinutes(periodValue).Ticks;
			return periodStart.AddTicks(((time - periodStart).Ticks + period - 1) / period * period);
		}
		public override string ToString(Period period)
		{
			return period.Value + " Min";
		}
		/// <summary>
		/// Runs once, before the type is first used, so registration happens exactly once per
		/// application domain without any explicit call.
		/// </summary>
		static MinuteBarsType()
		{
			registered = BarsType.Register(new MinuteBarsType());
		}
	}
	public partial class MonthBarsType : BarsType
	{
		public override void Add(Bars bars, double open, double high, double low, double close, DateTime time, int volume, bool isRealtime)
		{
			DateTime barTime = GetBarTime(time, bars.Period.Value);
			if (bars.Count == 0 || bars.GetTime(bars.Count - 1) != barTime)
				AddBar(bars, open, high, low, close, barTime, volume, isRealtime);
			else
				UpdateBar(bars, open, high, low, close, barTime, volume, isRealtime);
		}
		/// <summary>
		/// Month bars are built from day data.
		/// </summary>
		public override PeriodType BuiltFrom
		{
			get
			{
				return PeriodType.Day;
			}
		}
		public override string ChartDataBoxDate(DateTime time)
		{
			return time.ToString("yyyy-MM");
		}
		public override string ChartLabel(ChartControl chartControl, DateTime time)
		{
			return time.ToString("MMM yyyy");
		}
		public override object Clone()
		{
			return new MonthBarsType();
		}
		public override int DaysBack
		{
			get
			{
				return 3650;
			}
		}
		public override int DefaultValue
		{
			get
			{
				return 1;
			}
		}
		public override string DisplayName
		{
			get
			{
				return Custom.Resource.NinjaScriptMonth;
			}
		}
		public override bool IsIntraday
		{
			get
			{
				return false;
			}
		}
		public override bool IsTimeBased
		{
			get
			{
				return true;
			}
		}
		public override int MaxLookBackDays
		{
			get
			{
				return 36500;
			}
		}
		public override int MaxValue
		{
			get
			{
				return 120;
			}
		}
		public override double GetPercentComplete(Bars bars, DateTime now)
		{
			if (bars.Count == 0)
				return 0;
			DateTime end = bars.GetTime(bars.Count - 1).AddDays(1), start = end.AddMonths(-bars.Period.Value);
			return Math.Min(1, Math.Max(0, (double)(now - start).Ticks / (end - start).Ticks));
		}
		public override int SortOrder
		{
			get
			{
				return 9;
			}
		}
		/// <summary>
		/// The month helper takes only the time and the period value, with no period start or
		/// real-time flag.
		/// </summary>
		private DateTime GetBarTime(DateTime time, int periodValue)
		{
			int month = (time.Year * 12 + time.Month - 1) / periodValue * periodValue;
			return new DateTime(month / 12, month % 12 + 1, 1).AddMonths(periodValue).AddDays(-1);
		}
		public override string ToString(Period period)
		{
			return period.Value + " " + DisplayName;
		}
		static MonthBarsType()
		{
			// Registers a fresh month instance on first use of the type, in the same way as the
			// minute type.
			registered = BarsType.Register(new MonthBarsType());
		}
	}
	public partial class DayBarsType : BarsType
	{
		public override void Add(Bars bars, double open, double high, double low, double close, DateTime time, int volume, bool isRealtime)
		{
			int days = bars.Period.Value;
			DateTime barTime = TimeToBarTime(time, bars.Count == 0 ? time.Date : bars.GetTime(0).AddDays(1 - days), days).AddDays(days - 1);
			if (bars.Count == 0 || bars.GetTime(bars.Count - 1) != barTime)
				AddBar(bars, open, high, low, close, barTime, volume, isRealtime);
			else
				UpdateBar(bars, open, high, low, close, barTime, volume, isRealtime);
		}
		public override PeriodType BuiltFrom
		{
			get
			{
				return PeriodType.Day;
			}
		}
		public override string ChartDataBoxDate(DateTime time)
		{
			return time.ToString("yyyy-MM-dd");
		}
		public override string ChartLabel(ChartControl chartControl, DateTime time)
		{
			return time.ToString("MMM d");
		}
		public override object Clone()
		{
			return new DayBarsType();
		}
		public override int DaysBack
		{
			get
			{
				return 365;
			}
		}
		public override int DefaultValue
		{
			get
			{
				return 1;
			}
		}
		public override string DisplayName
		{
			get
			{
				return Custom.Resource.NinjaScriptDay;
			}
		}
		public override bool IsIntraday
		{
			get
			{
				return false;
			}
		}
		public override bool IsTimeBased
		{
			get
			{
				return true;
			}
		}
		public override int MaxLookBackDays
		{
			get
			{
				return 36500;
			}
		}
		public override int MaxValue
		{
			get
			{
				return 365;
			}
		}
		public override double GetPercentComplete(Bars bars, DateTime now)
		{
			if (bars.Count == 0)
				return 0;
			return Math.Min(1, Math.Max(0, 1 - (bars.GetTime(bars.Count - 1).AddDays(1) - now).TotalDays / bars.Period.Value));
		}
		public override int SortOrder
		{
			get
			{
				return 7;
			}
		}
		/// <summary>
		/// The day type overrides the base TimeToBarTime hook instead of declaring a private helper
		/// like the minute and month types. It returns the first day of the span of days the time falls in.
		/// </summary>
		protected override System.DateTime TimeToBarTime(System.DateTime time, System.DateTime periodStart, int periodValue)
		{
			return periodStart.AddDays((time.Date - periodStart).Days / periodValue * periodValue);
		}
		public override string ToString(Period period)
		{
			return period.Value + " " + DisplayName;
		}
		static DayBarsType()
		{
			// Registers a fresh day instance on first use of the type.
			registered = BarsType.Register(new DayBarsType());
		}
	}
}
