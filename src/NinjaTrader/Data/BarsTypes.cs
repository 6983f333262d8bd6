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

using Footprint.PainterBase;
using Profiles.Bars;
using Indicators.VolumeProfile;
using Painters.Blank;
using Painters.Labelled;
using Painters.Zero;
using Painters.Plain;
using Painters.Brushes;
using Painters.Minimal;
using Painters.Split;

namespace NinjaTrader.Data
{
	public partial class MinuteBarsType : BarsType
	{
		public override void Add(Bars bars, double open, double high, double low, double close, DateTime time, int volume, bool isRealtime)
		{
		}
		/// <summary>
		/// Returns default(PeriodType), the enum value 0.
		/// </summary>
		public override PeriodType BuiltFrom
		{
			get
			{
				return default(PeriodType);
			}
		}
		public override string ChartDataBoxDate(DateTime time)
		{
			return "";
		}
		public override string ChartLabel(ChartControl chartControl, DateTime time)
		{
			return "";
		}
		public override object Clone()
		{
			return null;
		}
		public override int DaysBack
		{
			get
			{
				return 0;
			}
		}
		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}
		public override string DisplayName
		{
			get
			{
				return "";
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
				return 0;
			}
		}
		public override int MaxValue
		{
			get
			{
				return 0;
			}
		}
		public override double GetPercentComplete(Bars bars, DateTime now)
		{
			return 0;
		}
		public override int SortOrder
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// Private helper that takes the incoming time, the period start, the period value and the
		/// real-time flag, and returns the default date.
		/// </summary>
		private DateTime GetBarTime(DateTime time, DateTime periodStart, int periodValue, bool isRealtime)
		{
			return default(DateTime);
		}
		public override string ToString(Period period)
		{
			return "";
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
		}
		/// <summary>
		/// Same default PeriodType value as the minute type.
		/// </summary>
		public override PeriodType BuiltFrom
		{
			get
			{
				return default(PeriodType);
			}
		}
		public override string ChartDataBoxDate(DateTime time)
		{
			return "";
		}
		public override string ChartLabel(ChartControl chartControl, DateTime time)
		{
			return "";
		}
		public override object Clone()
		{
			return null;
		}
		public override int DaysBack
		{
			get
			{
				return 0;
			}
		}
		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}
		public override string DisplayName
		{
			get
			{
				return "";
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
				return 0;
			}
		}
		public override int MaxValue
		{
			get
			{
				return 0;
			}
		}
		public override double GetPercentComplete(Bars bars, DateTime now)
		{
			return 0;
		}
		public override int SortOrder
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// The month helper takes only the time and the period value, with no period start or
		/// real-time flag.
		/// </summary>
		private DateTime GetBarTime(DateTime time, int periodValue)
		{
			return default(DateTime);
		}
		public override string ToString(Period period)
		{
			return "";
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
		}
		public override PeriodType BuiltFrom
		{
			get
			{
				return default(PeriodType);
			}
		}
		public override string ChartDataBoxDate(DateTime time)
		{
			return "";
		}
		public override string ChartLabel(ChartControl chartControl, DateTime time)
		{
			return "";
		}
		public override object Clone()
		{
			return null;
		}
		public override int DaysBack
		{
			get
			{
				return 0;
			}
		}
		public override int DefaultValue
		{
			get
			{
				return 0;
			}
		}
		public override string DisplayName
		{
			get
			{
				return "";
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
				return 0;
			}
		}
		public override int MaxValue
		{
			get
			{
				return 0;
			}
		}
		public override double GetPercentComplete(Bars bars, DateTime now)
		{
			return 0;
		}
		public override int SortOrder
		{
			get
			{
				return 0;
			}
		}
		/// <summary>
		/// The day type overrides the base TimeToBarTime hook instead of declaring a private helper
		/// like the minute and month types. It returns the default date.
		/// </summary>
		protected override System.DateTime TimeToBarTime(System.DateTime time, System.DateTime periodStart, int periodValue)
		{
			return default(DateTime);
		}
		public override string ToString(Period period)
		{
			return "";
		}
		static DayBarsType()
		{
			// Registers a fresh day instance on first use of the type.
			registered = BarsType.Register(new DayBarsType());
		}
	}
}
