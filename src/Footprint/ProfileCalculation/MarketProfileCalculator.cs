/*
 * Market profile state: tick size and count, session start and end with per-session ranges and bar
 * counts, a TPO character set, value-area mode and percent, an opening-range time, and an
 * ArrayList of profile levels. Bars are fed in with AddBar and the profile is built with
 * BuildProfile. Price to level-index conversions and a session-start lookup serve the painters. As
 * written, the constructor ignores all its arguments and every lookup returns a fixed default.
 */
namespace Footprint.ProfileCalculation
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using NinjaTrader.Indicator;

	internal class MarketProfileCalculator 
    {
        internal int TickCount;
        internal NinjaTrader.Indicator.Indicator SourceIndicator;
        internal string TpoChars;
        internal SortedList<TimeSpan,TimeSpan> SessionRanges;
        internal SortedList<TimeSpan, int> SessionBarCounts;
        internal ValueAreaCalculation ValueAreaMode;
        internal int SessionLength;
        internal double ValueAreaPercent;
        internal int OpenRangeTime;
        internal TimeSpan SessionStart;
        internal ArrayList ProfileLevels;
        internal TimeSpan SessionEnd;
        internal double TickSize;
        /// <summary>
        /// None of the arguments are stored. TickSize stays zero, the session lists and
        /// ProfileLevels stay null, and TpoChars stays null.
        /// </summary>
        internal MarketProfileCalculator(NinjaTrader.Indicator.Indicator Indicator, double tickSize, TimeSpan sessionStartTime, TimeSpan sessionEndTime, string TPOChars, string tpoSizeInMinutes, ValueAreaCalculation VAVolumeBased, int intradaySessionLength, double valueAreaSize, int InitialBalanceTime, int openRangeTime)
        {
        }
        internal void BuildProfile()
        {
        }
        internal void AddBar(int zOrder, DateTime dt2add, double open2add, double high2add, double low2add, double close2add, int volumeRepo2add, bool is1stone)
        {
        }
        /// <summary>
        /// Returns level zero for any price.
        /// </summary>
        internal int GetLevelIndex(double thePrice)
        {
            return 0;
        }
        /// <summary>
        /// Returns zero for any index.
        /// </summary>
        internal double CalculateThePrice(double index)
        {
            return 0.0;
        }
        /// <summary>
        /// Returns DateTime.MinValue for every input time.
        /// </summary>
        internal DateTime GetSessionStart(DateTime index)
        {
            return DateTime.MinValue;
        }
        /// <summary>
        /// Returns zero for any index.
        /// </summary>
        internal double GetPriceForLevel(int index)
        {
            return 0.0;
        }
        /// <summary>
        /// Static factory that returns null rather than a list.
        /// </summary>
        internal static List<System.Drawing.SolidBrush> CreateLevelBrushes()
        {
            return null;
        }
    }
}
