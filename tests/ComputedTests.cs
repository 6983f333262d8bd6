using System;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class ComputedTests
	{
		// Open, high, low, close, volume. Close location ((C - L) - (H - C)) / (H - L): 0.5, 0.5, -0.5, 1;
		// money flow 50, 100, -50, 200; closes 11, 13, 10, 12.
		static Bars Four()
		{
			return TestHost.Bars(new[] { 10, 12, 8, 11, 100.0 }, new[] { 11, 14, 10, 13, 200.0 }, new[] { 13, 13, 9, 10, 100.0 }, new[] { 10, 12, 10, 12, 200.0 });
		}

		static double Last(IndicatorBase indicator, int plot = 0)
		{
			return TestHost.Run(indicator, Four()).Values[plot][0];
		}

		[Fact]
		public void VolumeAndMoneyFlow()
		{
			// Cumulated money flow 50, 150, 100, 300.
			Assert.Equal(300, Last(new ADL()), 9);
			// (C - O) / (H - L) of the last two bars: -0.75 and 1, averaged.
			Assert.Equal(0.125, Last(new BOP { Smooth = 2 }), 9);
			// (100 - 50 + 200) / (200 + 100 + 200).
			Assert.Equal(0.5, Last(new ChaikinMoneyFlow { Period = 3 }), 9);
			// Average of the last 2 cumulated flows 200, of all 4 150.
			Assert.Equal(50, Last(new ChaikinOscillator { Fast = 2, Slow = 4 }), 9);
			// Up, down, up: 200 - 100 + 200.
			Assert.Equal(300, Last(new OBV()), 9);
			// Typical prices 31/3, 37/3, 32/3, 34/3: up flows 7400/3 + 6800/3, down 3200/3: 100 * 142 / 174.
			Assert.Equal(7100 / 87.0, Last(new MFI { Period = 3 }), 9);
			// EMA with weight 0.5 of volumes 100, 200, 100, 200: 100, 150, 125, 162.5.
			Assert.Equal(162.5, Last(new VOLMA { Period = 3 }), 9);
			// 300 / 2 - 500 / 3.
			Assert.Equal(-50 / 3.0, Last(new VolumeOscillator { Fast = 2, Slow = 3 }), 9);
		}

		[Fact]
		public void AroonCountsBarsSinceTheExtremes()
		{
			// Highest high 14 two bars ago: 100 * (3 - 2) / 3; lowest low 8 three bars ago: 0.
			Assert.Equal(100 / 3.0, Last(new Aroon { Period = 3 }, 0), 9);
			Assert.Equal(0, Last(new Aroon { Period = 3 }, 1), 9);
			Assert.Equal(100 / 3.0, Last(new AroonOscillator { Period = 3 }), 9);
		}

		[Fact]
		public void PriceMomentumAndAverages()
		{
			// Closes 11, 13, 10, 12.
			Assert.Equal(-1, Last(new Momentum { Period = 2 }), 9);
			Assert.Equal(-100 / 13.0, Last(new ROC { Period = 2 }), 9);
			Assert.Equal(2, Last(new Range()), 9);
			// Weight 0.5: ema1 11, 12, 11, 11.5; ema2 11, 11.5, 11.25, 11.375; ema3 11, 11.25, 11.25, 11.3125.
			Assert.Equal(3 * 11.5 - 3 * 11.375 + 11.3125, Last(new TEMA { Period = 3 }), 9);
			// Fast EMA(1) = close, slow EMA(3) 11, 12, 11, 11.5: MACD 0, 1, -1, 0.5; its EMA(3) 0, 0.5, -0.25, 0.125.
			Assert.Equal(0.5, Last(new MACD { Fast = 1, Slow = 3, Smooth = 3 }, 0), 9);
			Assert.Equal(0.375, Last(new MACD { Fast = 1, Slow = 3, Smooth = 3 }, 1), 9);
			Assert.Equal(0.125, Last(new MACD { Fast = 1, Slow = 3, Smooth = 3 }, 2), 9);
			// Momentum 0, 2, -3, 2 and its size, EMA(3) then EMA(1): 0, 1, -1, 0.5 over 0, 1, 2, 2.
			Assert.Equal(25, Last(new TSI { Fast = 1, Slow = 3 }), 9);
			// Constants 1 and 0.5. Bar 1: ER 2/2, sc 1: 13. Bars 2 and 3: ER 1/5, sc (0.1 + 0.5)^2 = 0.36:
			// 13 - 0.36 * 3 = 11.92, then 11.92 + 0.36 * 0.08.
			Assert.Equal(11.9488, Last(new KAMA { Fast = 1, Period = 2, Slow = 3 }), 9);
			// From bar 2: close - EMA(2) (11, 37/3, 97/9, 313/27) = -21/27, 11/27; EMA(3) of 0, 0, -21/27, 11/27
			// is 0, 0, -21/54, 1/108.
			Assert.Equal(43 / 108.0, Last(new PriceOscillator { Fast = 1, Slow = 2, Smooth = 3 }), 9);
		}

		[Fact]
		public void StdErrorBandsAroundTheRegressionLine()
		{
			// Closes 13, 10, 12: slope -1/2, line 35/3 + 1/2, 35/3, 35/3 - 1/2; residuals 5/6, -5/3, 5/6,
			// squares 150/36 over 3 - 2.
			StdError se = TestHost.Run(new StdError { Period = 3 }, Four());
			Assert.Equal(67 / 6.0, se.Middle[0], 9);
			Assert.Equal(67 / 6.0, se.Values[1][0], 9);
			Assert.Equal(67 / 6.0 + Math.Sqrt(25 / 6.0), se.Upper[0], 9);
			Assert.Equal(67 / 6.0 - Math.Sqrt(25 / 6.0), se.Lower[0], 9);
		}

		[Fact]
		public void ParabolicSarTrailsThenReverses()
		{
			Bars bars = TestHost.Bars(new[] { 10, 12, 8, 11, 100.0 }, new[] { 11, 14, 10, 13, 100.0 }, new[] { 13, 13, 9, 10, 100.0 },
				new[] { 10, 12, 10, 12, 100.0 }, new[] { 12, 12, 7, 7.5, 100.0 }, new[] { 7.5, 8, 6, 7, 100.0 });
			ParabolicSAR sar = TestHost.Run(new ParabolicSAR { Acceleration = 0.02, AccelerationStep = 0.02, AccelerationMax = 0.2 }, bars);
			// Long from low 8, extreme 12; bar 1: 8.08 held at the low 8, new high 14, factor 0.04; bar 2: 8.24 held
			// at 8; bar 3: 8.24.
			Assert.Equal(8.24, sar[2], 9);
			// Bar 4: 8.24 + 0.04 * 5.76 = 8.4704, low 7 below it: short at the extreme 14, extreme 7, factor 0.02.
			Assert.Equal(14, sar[1], 9);
			// Bar 5: 14 - 0.02 * 7.
			Assert.Equal(13.86, sar[0], 9);
		}

		[Fact]
		public void KeyReversalFiresOnlyOnAPenetrationThatClosesBack()
		{
			// Bar 2 breaks the highest high 12 and closes under 11; it does not break the lowest low 9.
			Bars down = TestHost.Bars(new[] { 10, 11, 9, 10, 100.0 }, new[] { 10, 12, 9, 11, 100.0 }, new[] { 11, 13, 10, 10.5, 100.0 });
			// Bar 2 breaks the lowest low 8 and closes over 9; it does not break the highest high 11.
			Bars up = TestHost.Bars(new[] { 10, 11, 9, 10, 100.0 }, new[] { 10, 11, 8, 9, 100.0 }, new[] { 9, 10, 7, 9.5, 100.0 });
			Assert.Equal(1, TestHost.Run(new KeyReversalDown { Period = 2 }, down)[0]);
			Assert.Equal(0, TestHost.Run(new KeyReversalUp { Period = 2 }, down)[0]);
			Assert.Equal(1, TestHost.Run(new KeyReversalUp { Period = 2 }, up)[0]);
			Assert.Equal(0, TestHost.Run(new KeyReversalDown { Period = 2 }, up)[0]);
		}

		[Theory]
		[InlineData(typeof(ADL), 0)]
		[InlineData(typeof(BOP), 0)]
		[InlineData(typeof(ChaikinMoneyFlow), 0)]
		[InlineData(typeof(ChaikinOscillator), 0)]
		[InlineData(typeof(MFI), 50)]
		[InlineData(typeof(KAMA), 5)]
		[InlineData(typeof(TSI), 0)]
		[InlineData(typeof(StdError), 5)]
		public void FlatSeriesGivesNeutralValues(Type type, double expected)
		{
			// High = low and no change: no division by a zero range, noise or flow.
			Assert.Equal(expected, TestHost.Run((IndicatorBase)Activator.CreateInstance(type), TestHost.Closes(5, 5, 5, 5))[0], 9);
		}

		[Fact]
		public void ParabolicSarTickByTickEndsAsBarByBar()
		{
			// Three ticks a bar, each a new high: the factor steps once a bar. 5, 5, 5, 6.32, 6.32 + 0.08 * 30.68.
			double[] prices = { 5, 6, 7, 15, 16, 17, 25, 26, 27, 35, 36, 37, 45, 46, 47 };
			Bars live = new Bars(new NinjaTrader.Cbi.Instrument("TEST", 0.25), new Period(PeriodType.Minute, 1));
			Bars closed = new Bars(new NinjaTrader.Cbi.Instrument("TEST", 0.25), new Period(PeriodType.Minute, 1));
			ParabolicSAR tickByTick = TestHost.Run(new ParabolicSAR { CalculateOnBarClose = false }, live);
			for (int i = 0; i < prices.Length; i++)
			{
				live.Add(prices[i], prices[i], prices[i], prices[i], TestHost.Start.AddSeconds(20 * i + 5), 1, true);
				tickByTick.ProcessTick();
				closed.Add(prices[i], prices[i], prices[i], prices[i], TestHost.Start.AddSeconds(20 * i + 5), 1, false);
			}
			Assert.Equal(8.7744, TestHost.Run(new ParabolicSAR(), closed)[0], 9);
			Assert.Equal(8.7744, tickByTick[0], 9);
		}

		[Fact]
		public void MacdWithoutSettingsIsMacd12_26_9()
		{
			Bars bars = TestHost.Closes(10, 12, 11, 15, 14, 18, 17, 16);
			MACD macd = TestHost.Run(new MACD(), bars), set = TestHost.Run(new MACD { Fast = 12, Slow = 26, Smooth = 9 }, bars);
			Assert.NotEqual(0, macd[0]);
			Assert.Equal(set.Avg[0], macd.Avg[0], 9);
		}

		[Theory]
		[InlineData(typeof(ROC), "Period", 1)]
		[InlineData(typeof(RSI), "Smooth", 1)]
		[InlineData(typeof(PriceOscillator), "Slow", 1)]
		[InlineData(typeof(StdError), "Period", 1)]
		[InlineData(typeof(TEMA), "Period", 1)]
		[InlineData(typeof(TSI), "Fast", 1)]
		[InlineData(typeof(VOLMA), "Period", 1)]
		[InlineData(typeof(VolumeOscillator), "Slow", 2)]
		public void SettersRaiseLowValuesToTheFloor(Type type, string name, int floor)
		{
			object indicator = Activator.CreateInstance(type);
			type.GetProperty(name).SetValue(indicator, 0, null);
			Assert.Equal(floor, type.GetProperty(name).GetValue(indicator, null));
		}
	}
}
