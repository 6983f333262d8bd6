using System;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class IndicatorsHSTests
	{
		static T Run<T>(T indicator, params double[] closes) where T : IndicatorBase
		{
			return TestHost.Run(indicator, TestHost.Closes(closes));
		}

		[Fact]
		public void HeikenAshiHalvesThePriorBodyAndTakesTheOpenIntoHighAndLow()
		{
			HeikenAshi ha = TestHost.Run(new HeikenAshi(), TestHost.Bars(new double[] { 10, 12, 9, 11, 1 }, new double[] { 11, 14, 10, 13, 1 }, new double[] { 20, 22, 19, 21, 1 }));
			// Bar 0: open (10 + 11) / 2 = 10.5, close 42 / 4 = 10.5; bar 1: open 10.5, close 48 / 4 = 12.
			Assert.Equal(10.5, ha.Values[0][1], 9);
			Assert.Equal(12, ha.Values[3][1], 9);
			// Bar 2: open (10.5 + 12) / 2 = 11.25, below the low 19, so the low is 11.25; high 22, close 82 / 4.
			Assert.Equal(new[] { 11.25, 22, 11.25, 20.5 }, Array.ConvertAll(new[] { 0, 1, 2, 3 }, k => Math.Round(ha.Values[k][0], 9)));
		}

		[Fact]
		public void HmaIsTheWmaOfTwiceTheHalfPeriodWmaLessTheFullOne()
		{
			// Period 4 on 1, 2, 4, 8: WMA(2) bar 2 = 10/3, bar 3 = 20/3; WMA(4) bar 2 = 17/6, bar 3 = 49/10.
			// Differences 2 * 10/3 - 17/6 = 23/6 and 40/3 - 49/10 = 253/30; WMA(2): (2 * 253/30 + 23/6) / 3 = 6.9.
			Assert.Equal(6.9, Run(new HMA { Period = 4 }, 1, 2, 4, 8)[0], 9);
		}

		[Fact]
		public void KeltnerChannelIsTheTypicalPriceAverageWithAverageRangeBands()
		{
			KeltnerChannel kc = TestHost.Run(new KeltnerChannel { OffsetMultiplier = 2, Period = 2 }, TestHost.Bars(new double[] { 10, 12, 8, 10, 1 }, new double[] { 10, 15, 9, 12, 1 }));
			// Typical 10 and 12: mid 11; ranges 4 and 6: average 5, times 2 = 10.
			Assert.Equal(new[] { 11.0, 21, 1 }, new[] { kc.Values[0][0], kc.Values[1][0], kc.Values[2][0] });
		}

		[Fact]
		public void MamaStartsAtThePriceAndKeepsAlphaBetweenTheLimits()
		{
			// Both limits 0.5 hold alpha at 0.5: bar 5 starts at 2; bar 6: MAMA 0.5 * 4 + 0.5 * 2 = 3, FAMA 0.25 * 3 + 0.75 * 2 = 2.25;
			// bar 7: MAMA 0.5 * 8 + 0.5 * 3 = 5.5, FAMA 0.25 * 5.5 + 0.75 * 2.25 = 3.0625.
			MAMA mama = Run(new MAMA { FastLimit = 0.5, SlowLimit = 0.5 }, 2, 2, 2, 2, 2, 2, 4, 8);
			Assert.Equal(2, mama.Values[1][2], 9);
			Assert.Equal(5.5, mama.Values[0][0], 9);
			Assert.Equal(3.0625, mama.Values[1][0], 9);
		}

		[Theory]
		[InlineData(false, false, false, 1)]
		[InlineData(true, false, false, 0)]
		[InlineData(false, true, false, 0)]
		[InlineData(false, false, true, 0)]
		public void NBarsCountCloseChangesAndTheBarsRulesAsked(bool bar, bool high, bool low, double expected)
		{
			// Closes 10, 9.5, 9 fall; bar 1 closes above its open and has a higher low (8.5 > 8), bar 2 a higher high (12 > 10.5).
			double[][] rows = { new double[] { 10, 11, 8, 10, 1 }, new double[] { 9, 10.5, 8.5, 9.5, 1 }, new double[] { 9.5, 12, 8, 9, 1 } };
			NBarsDown down = TestHost.Run(new NBarsDown { BarCount = 2, BarDown = bar, LowerHigh = high, LowerLow = low }, TestHost.Bars(rows));
			// The same bars upside down (each price negated, high and low swapped) for NBarsUp.
			NBarsUp up = TestHost.Run(new NBarsUp { BarCount = 2, BarUp = bar, HigherHigh = high, HigherLow = low }, TestHost.Bars(Array.ConvertAll(rows, r => new[] { -r[0], -r[2], -r[1], -r[3], 1 })));
			Assert.Equal(new[] { expected, expected }, new[] { down[0], up[0] });
			// Bar 1 has only one bar before it.
			Assert.Equal(new[] { 0.0, 0 }, new[] { down[1], up[1] });
		}

		[Fact]
		public void PpoIsTheEmaSpreadInPercentOfTheSlowEma()
		{
			// EMA(1) = close; EMA(3) (k = 0.5): 1, 1.5, 2.75, 5.375. PPO: 0, 0.5/1.5, 1.25/2.75, 2.625/5.375 (x 100);
			// smoothed with EMA(3): 0, 50/3, (50/3 + 500/11) / 2, then that plus 4200/86 halved.
			PPO ppo = Run(new PPO { Fast = 1, Slow = 3, Smooth = 3 }, 1, 2, 4, 8);
			Assert.Equal(4200 / 86.0, ppo.Values[0][0], 9);
			Assert.Equal(((50 / 3.0 + 500 / 11.0) / 2 + 4200 / 86.0) / 2, ppo.Values[1][0], 9);
		}

		[Fact]
		public void PriorDayOhlcHoldsTheCalendarDayBefore()
		{
			Bars bars = TestHost.Bars();
			bars.AddBar(10, 12, 9, 11, TestHost.Start, 1);
			bars.AddBar(11, 13, 8, 12, TestHost.Start.AddMinutes(1), 1);
			bars.AddBar(12, 12.5, 11, 12, TestHost.Start.AddDays(1), 1);
			bars.AddBar(12, 14, 7, 13, TestHost.Start.AddDays(1).AddMinutes(1), 1);
			PriorDayOHLC prior = TestHost.Run(new PriorDayOHLC(), bars);
			Assert.Equal(new[] { 10.0, 13, 8, 12 }, new[] { prior.Values[0][0], prior.Values[1][0], prior.Values[2][0], prior.Values[3][0] });
			Assert.False(prior.Values[0].ContainsValue(2));
		}

		[Fact]
		public void RegressionChannelIsTheLineWithBandsOfTheResidualDeviation()
		{
			// Closes 2, 4, 8: slope 3, line 5/3, 14/3, 23/3; residuals 1/3, -2/3, 1/3: deviation sqrt((1 + 4 + 1) / 27) = sqrt(2) / 3.
			RegressionChannel rc = Run(new RegressionChannel { Period = 3, Width = 2 }, 1, 2, 4, 8);
			Assert.Equal(23 / 3.0, rc.Values[0][0], 9);
			Assert.Equal(23 / 3.0 + 2 * Math.Sqrt(2) / 3, rc.Values[1][0], 9);
			// One bar: the line is that close.
			Assert.Equal(1, rc.Values[2][3], 9);
		}

		[Fact]
		public void RindIsTheSmoothedStochasticOfTrueRangeOverTheCloseRise()
		{
			RIND rind = TestHost.Run(new RIND { PeriodQ = 2, Smooth = 3 }, TestHost.Bars(new double[] { 10, 11, 9, 10, 1 }, new double[] { 10, 12, 10, 11, 1 }, new double[] { 11, 13, 9, 11.5, 1 }, new double[] { 11.75, 12, 11.75, 11.75, 1 }));
			// True range / rise: 2 (no rise), 2 / 1, 4 / 0.5 = 8, (12 - prior close 11.5) / 0.25 = 2.
			// Stochastic over 2 bars: 0 (no range), 0, 100, 0; EMA(3): 0, 0, 50, 25.
			Assert.Equal(50, rind[1], 9);
			Assert.Equal(25, rind[0], 9);
		}

		[Fact]
		public void RssIsTheAveragedRsiOfTheEmaSpread()
		{
			// EMA(1) = close, EMA(3): 1, 1.5, 2.75, 5.375, 10.6875, 13.84375, 15.921875. The spread rises on bars 2-4 and
			// falls on bars 5-6 while the close still rises: RSI(1) 100, 100, 100, 0, 0; averaged over 5 bars: 60.
			Assert.Equal(60, Run(new RSS { EMA1 = 1, EMA2 = 3, Length = 1 }, 1, 2, 4, 8, 16, 17, 18)[0], 9);
		}

		[Fact]
		public void RviIsAnRsiOfTheDeviationOnUpAndDownCloses()
		{
			// Deviation of 1, 3 is 1 (up), of 1, 3, 2 is sqrt(2/3) (down); Wilder over 2 bars: up 0.5, 0.25, down 0, sqrt(2/3) / 2.
			RVI rvi = Run(new RVI { Period = 2 }, 1, 3, 2);
			Assert.Equal(100 * 0.25 / (0.25 + Math.Sqrt(2 / 3.0) / 2), rvi[0], 9);
			Assert.Equal(50, rvi[2], 9);
		}

		[Fact]
		public void StochasticsSlowAndFast()
		{
			Bars bars = TestHost.Bars(new double[] { 9, 10, 8, 9, 1 }, new double[] { 9, 12, 9, 11, 1 }, new double[] { 11, 13, 10, 10, 1 });
			// Fast %K over 2 bars: (9 - 8) / 2, (11 - 8) / 4, (10 - 9) / 4: 50, 75, 25.
			StochasticsFast fast = TestHost.Run(new StochasticsFast { PeriodD = 2, PeriodK = 2 }, bars);
			Assert.Equal(new[] { 50.0, 25 }, new[] { fast.Values[0][0], fast.Values[1][0] });
			// Slow %K = its 2-bar average: 50, 62.5, 50; %D = that averaged: 56.25.
			Stochastics slow = TestHost.Run(new Stochastics { PeriodD = 2, PeriodK = 2, Smooth = 2 }, bars);
			Assert.Equal(new[] { 56.25, 50 }, new[] { slow.Values[0][0], slow.Values[1][0] });
			// No range: 50.
			Assert.Equal(50, Run(new StochasticsFast(), 5).Values[1][0]);
		}

		[Fact]
		public void StochRsiPlacesTheRsiInItsRange()
		{
			// RSI(3) from bar 4: 100; 100 - 100 / (1 + (4/9) / (1/3)) = 400/7; 100 - 100 / (1 + (17/27) / (6/27)) = 1700/23.
			// (1700/23 - 400/7) / (100 - 400/7) = 9/23; before the RSI moves, its range is nil: 0.5.
			StochRSI s = Run(new StochRSI { Period = 3 }, 1, 2, 4, 3, 5, 4, 5);
			Assert.Equal(9 / 23.0, s[0], 9);
			Assert.Equal(0.5, s[6]);
		}

		[Fact]
		public void SwingLevelsHoldFromTheSwingBarUntilTheNext()
		{
			// Highs 10, 12, 11, 13, 12 and lows 8, 7, 9, 10, 9.5 with strength 1: highs at bars 1 and 3, a low at bar 1.
			Swing swing = TestHost.Run(new Swing { Strength = 1 }, TestHost.Bars(new double[] { 9, 10, 8, 9, 1 }, new double[] { 9, 12, 7, 8, 1 }, new double[] { 9, 11, 9, 10, 1 }, new double[] { 11, 13, 10, 12, 1 }, new double[] { 11, 12, 9.5, 10, 1 }));
			Assert.Equal(new[] { 13.0, 13, 12, 12 }, new[] { swing.Values[0][0], swing.Values[0][1], swing.Values[0][2], swing.Values[0][3] });
			Assert.Equal(7, swing.Values[1][0]);
			Assert.False(swing.Values[0].ContainsValue(4));
		}
	}
}
