using NinjaTrader.Indicator;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class BuildTests
	{
		[Fact]
		public void RsiGivesTheHandWorkedValue()
		{
			double[] closes = new double[17];
			for (int i = 0; i < 15; i++)
				closes[i] = 100;
			closes[15] = 102;
			closes[16] = 101;
			RSI rsi = TestHost.Run(new RSI { Period = 14, Smooth = 3 }, TestHost.Closes(closes));
			// Bar 15: up 2, average up 2/14, average down 0: RSI 100, smoothed 100/3.
			// Bar 16: down 1: average up 26/196, down 14/196: RSI 65, smoothed (65 + 2 * 100/3) / 3.
			Assert.Equal(65, rsi.Value[0], 9);
			Assert.Equal((65 + 200.0 / 3) / 3, rsi.Avg[0], 9);
			Assert.Equal(100.0 / 3, rsi.Avg[1], 9);
		}
	}
}
