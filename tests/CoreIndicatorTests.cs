/*
 * Checks the basic window indicators and EMA against values worked by hand over the closes 1, 2,
 * 4, 8. Index 0 is the last bar and index 3 the first.
 */
using NinjaTrader.Indicator;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class CoreIndicatorTests
	{
		static T Run<T>(T indicator) where T : IndicatorBase
		{
			return TestHost.Run(indicator, TestHost.Closes(1, 2, 4, 8));
		}

		[Fact]
		public void AveragesAndWindowsOverTheLastThreeCloses()
		{
			// Closes 2, 4, 8: mean 14/3, sum 14, max 8, min 2.
			Assert.Equal(14 / 3.0, Run(new SMA { Period = 3 })[0], 9);
			Assert.Equal(14, Run(new SUM { Period = 3 })[0], 9);
			Assert.Equal(8, Run(new MAX { Period = 3 })[0], 9);
			Assert.Equal(2, Run(new MIN { Period = 3 })[0], 9);
			// Weights 3, 2, 1: (24 + 8 + 2) / 6.
			Assert.Equal(34 / 6.0, Run(new WMA { Period = 3 })[0], 9);
			// Squared deviations from 14/3: 64/9 + 4/9 + 100/9 = 168/9, over 3.
			Assert.Equal(System.Math.Sqrt(168 / 27.0), Run(new StdDev { Period = 3 })[0], 9);
			// Least squares through (0,2), (1,4), (2,8): slope 3, intercept 5/3, at x = 2: 23/3.
			Assert.Equal(23 / 3.0, Run(new LinReg { Period = 3 })[0], 9);
			// Typical price = close: (8 - 14/3) / (0.015 * mean deviation 20/9) = 100.
			Assert.Equal(100, Run(new CCI { Period = 3 })[0], 9);
		}

		[Fact]
		public void EmaStartsAtTheFirstValueAndFollowsItsWeight()
		{
			// k = 2 / (1 + 3) = 0.5: 1, 1.5, 2.75, 5.375.
			EMA ema = Run(new EMA { Period = 3 });
			Assert.Equal(5.375, ema[0], 9);
			// EMA starts from the first close, so ema[3], bar 0, is 1.
			Assert.Equal(1, ema[3], 9);
		}

		[Fact]
		public void FirstBarsAverageTheBarsThereAre()
		{
			SMA sma = Run(new SMA { Period = 3 });
			// Before a full period, SMA divides by the bars there are: bar 0 gives 1, and bar 1
			// gives (1 + 2) / 2 = 1.5.
			Assert.Equal(1, sma[3], 9);
			Assert.Equal(1.5, sma[2], 9);
		}
	}
}
