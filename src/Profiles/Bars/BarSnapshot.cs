/*
 * Holds one bar's top, bottom and step prices, its timestamp, index, bar number and a time span.
 * Its range test accepts every query, and its timestamp getter returns the default date.
 */
using System;

namespace Profiles.Bars
{
	internal class BarSnapshot
	{
		internal double Top;
		internal double Bottom;
		internal double Step;
		internal DateTime Timestamp;
		internal int Index;
		internal int BarNumber;
		internal TimeSpan Size;

		internal BarSnapshot(int index, int barNo, DateTime time, TimeSpan tpoSize)
		{
		}

		internal bool Contains(double top, double bottom, double low, double high)
		{
			return true;
		}

		internal DateTime GetTimestamp()
		{
			return default(DateTime);
		}
	}
}
