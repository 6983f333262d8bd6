using System;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Indicator;

namespace NinjaPlugins.Tests
{
	/// <summary>Runs indicators on bars written in the test, through the host stand-in.</summary>
	internal static class TestHost
	{
		internal static readonly DateTime Start = new DateTime(2024, 1, 2, 9, 30, 0);

		/// <summary>One-minute bars, a row each: open, high, low, close, volume.</summary>
		internal static Bars Bars(params double[][] rows)
		{
			Bars bars = new Bars(new Instrument("TEST", 0.25), new Period(PeriodType.Minute, 1));
			for (int i = 0; i < rows.Length; i++)
				bars.AddBar(rows[i][0], rows[i][1], rows[i][2], rows[i][3], Start.AddMinutes(i), (int)rows[i][4]);
			return bars;
		}

		/// <summary>Bars whose open, high, low and close are each one of the closes, volume 100.</summary>
		internal static Bars Closes(params double[] closes)
		{
			return Bars(Array.ConvertAll(closes, c => new[] { c, c, c, c, 100 }));
		}

		/// <summary>Sets the indicator up on the bars and runs it over all of them.</summary>
		internal static T Run<T>(T indicator, Bars bars) where T : IndicatorBase
		{
			indicator.SetUp(bars, null);
			indicator.Update();
			return indicator;
		}
	}
}
