using System.Linq;
using System.Drawing;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class IndicatorsTZTests
	{
		static T Run<T>(T indicator, params double[] closes) where T : IndicatorBase
		{
			return TestHost.Run(indicator, TestHost.Closes(closes));
		}

		// Open, high, low, close, volume: true ranges against the prior close 2, 2, 1.5.
		static readonly double[][] Rows = { new double[] { 10, 11, 9, 10, 100 }, new double[] { 10, 12, 10, 11, 200 }, new double[] { 11, 11.5, 10, 10.5, 150 } };

		[Fact]
		public void AveragesOfCloses()
		{
			// TMA(3): SMA(2) of SMA(2): SMA(2) of 1, 2, 4, 8 ends 3, 6; their mean 4.5.
			Assert.Equal(4.5, Run(new TMA { Period = 3 }, 1, 2, 4, 8)[0], 9);
			// VMA(3, 2), k = 0.5 x |up - down| / (up + down): 1; 2 (k 0.5); changes +2 -1: k 1/6, 2/6 + 10/6 = 2; changes -1 +2: 4/6 + 10/6.
			Assert.Equal(14 / 6.0, Run(new VMA { Period = 3, VolatilityPeriod = 2 }, 1, 3, 2, 4)[0], 9);
			// 1, 2; then no change over the volatility period: the weight is 0 and the average stays at 2.
			Assert.Equal(2, Run(new VMA { Period = 3, VolatilityPeriod = 1 }, 1, 3, 3)[0], 9);
		}

		[Fact]
		public void TrixIsTheRateOfChangeOfATripleEmaWithItsSignal()
		{
			// EMAs with k 0.5 of 1, 2, 4, 8: 1, 1.5, 2.75, 5.375; 1, 1.25, 2, 3.6875; 1, 1.125, 1.5625, 2.625; (2.625 / 1.5625 - 1) x 100.
			Assert.Equal(68, Run(new TRIX { Period = 3, SignalPeriod = 1 }, 1, 2, 4, 8)[0], 9);
			// Period 1: TRIX 0, 100, 100, 100 (each close doubles); its EMA(3): 0, 50, 75, 87.5.
			Assert.Equal(87.5, Run(new TRIX { Period = 1, SignalPeriod = 3 }, 1, 2, 4, 8).Values[1][0], 9);
		}

		[Fact]
		public void UltimateOscillatorAndWilliamsR()
		{
			// Buying pressure 1, 1, 0.5 over true ranges 2, 2, 1.5: 0.5 / 1.5, 1.5 / 3.5, 2.5 / 5.5 weighed 4, 2, 1.
			Assert.Equal(100 * (4 / 3.0 + 6 / 7.0 + 5 / 11.0) / 7, TestHost.Run(new UltimateOscillator { Fast = 1, Intermediate = 2, Slow = 3 }, TestHost.Bars(Rows))[0], 9);
			// Highest high 12, lowest low 9, close 10.5: -100 x 1.5 / 3.
			Assert.Equal(-50, TestHost.Run(new WilliamsR { Period = 3 }, TestHost.Bars(Rows))[0], 9);
			// No range: 0 rather than a division by zero.
			Assert.Equal(0, Run(new WilliamsR { Period = 3 }, 5)[0], 9);
		}

		[Fact]
		public void VolumeIndicators()
		{
			Bars bars = TestHost.Bars(Rows);
			Assert.Equal(150, TestHost.Run(new VOL(), bars)[0], 9);
			// The last bar is down (10.5 < 11), the one before up.
			VolumeUpDown upDown = TestHost.Run(new VolumeUpDown(), bars);
			Assert.Equal(150, upDown.Values[1][0], 9);
			Assert.False(upDown.Values[0].ContainsValue(0));
			Assert.Equal(200, upDown.Values[0][1], 9);
			// Volume change over 2 bars (or the bars there are): 0, 100, 50; its SMA(2): 75.
			Assert.Equal(75, TestHost.Run(new VROC { Period = 2, Smooth = 2 }, bars)[0], 9);
			// (11 x 200 + 10.5 x 150) / 350.
			Assert.Equal(3775 / 350.0, TestHost.Run(new VWMA { Period = 2 }, bars)[0], 9);
		}

		// Closes 10, 11, 13, 12, 10, 11; highs and lows half a point away, but the fifth low is 9.
		static Bars Swings()
		{
			return TestHost.Bars(new[] { 10.0, 11, 13, 12, 10, 11 }.Select((c, i) => new[] { c, c + 0.5, i == 4 ? 9 : c - 0.5, c, 100 }).ToArray());
		}

		[Fact]
		public void ZigZagJoinsTheSwingPoints()
		{
			// Up from 10 to 13 (more than 1.5), down to 10; the legs pass 11.5 halfway; the last bar is no swing yet.
			ZigZag zigZag = TestHost.Run(new ZigZag { DeviationValue = 1.5 }, Swings());
			Assert.Equal(new[] { 10, 11.5, 13, 11.5, 10 }, new[] { zigZag[5], zigZag[4], zigZag[3], zigZag[2], zigZag[1] });
			Assert.False(zigZag.Value.ContainsValue(0));
		}

		[Theory]
		[InlineData(DeviationType.Percent, 20, false, 10.0)] // 3 > 2 up from 10, 3 > 2.6 down from 13
		[InlineData(DeviationType.Percent, 25, false, double.NaN)] // 3 > 2.5 up, 3 < 3.25: no reversal
		[InlineData(DeviationType.Points, 3.5, false, double.NaN)] // 3 < 3.5: no swing
		[InlineData(DeviationType.Points, 3.5, true, 9.0)] // highs and lows: 13.5 - 9.5 = 4 up, 13.5 - 9 = 4.5 down
		public void ZigZagReversesByMoreThanTheDeviation(DeviationType type, double value, bool useHighLow, double fifthBar)
		{
			ZigZag zigZag = TestHost.Run(new ZigZag { DeviationType = type, DeviationValue = value, UseHighLow = useHighLow }, Swings());
			Assert.Equal(fifthBar, zigZag.Value.ContainsValue(1) ? zigZag[1] : double.NaN);
		}

		[Fact]
		public void WoodiesCciTrendAndChopZone()
		{
			// Rising by 1: CCI(3) = 1 / (0.015 x 2/3) = 100 from the third bar (0, 66.7 before); turbo CCI(2) = 0.5 / (0.015 x 0.5).
			WoodiesCCI up = Run(new WoodiesCCI { Period = 3, PeriodTurbo = 2, NeutralBars = 2 }, 1, 2, 3, 4);
			Assert.Equal(200 / 3.0, up.Values[1][0], 9);
			// Two bars above zero are neutral, the third a trend; the EMA rises.
			Assert.Equal(100, up.Values[4][1], 9);
			Assert.Equal(100, up.Values[2][0], 9);
			Assert.False(up.Values[4].ContainsValue(0));
			Assert.True(up.Values[5].ContainsValue(0));
			WoodiesCCI down = Run(new WoodiesCCI { Period = 3, PeriodTurbo = 2, NeutralBars = 2 }, 4, 3, 2, 1);
			Assert.Equal(-100, down.Values[3][0], 9);
			Assert.True(down.Values[6].ContainsValue(0));
		}

		[Theory]
		[InlineData(60, 30, 7)]
		[InlineData(160, 30, 8)]
		[InlineData(160, 155, 9)]
		public void WoodiesCciSidewinderAgainstTheLimits(int limit0, int limit1, int plot)
		{
			// EMA(1) and LinReg(1) are the close: each rises 4 ticks a bar, atan(4) = 75.96 degrees, 151.9 together.
			WoodiesCCI cci = Run(new WoodiesCCI { PeriodEma = 1, PeriodLinReg = 1, SideWinderLimit0 = limit0, SideWinderLimit1 = limit1 }, 1, 2);
			Assert.Equal(200, cci.Values[plot][0], 9);
		}

		[Fact]
		public void WoodiesPivotsFromThePriorDay()
		{
			Bars bars = new Bars(new Instrument("TEST", 0.25), new Period(PeriodType.Minute, 1));
			bars.AddBar(10, 12, 9, 11, TestHost.Start, 100);
			bars.AddBar(11, 13, 10, 12, TestHost.Start.AddMinutes(1), 100);
			bars.AddBar(12, 12, 12, 12, TestHost.Start.AddDays(1), 100);
			// Prior day H 13, L 9, C 12: PP (13 + 9 + 24) / 4 = 11.5; R1 23 - 9, R2 11.5 + 4, S1 23 - 13, S2 11.5 - 4.
			WoodiesPivots pivots = TestHost.Run(new WoodiesPivots(), bars);
			Assert.Equal(new[] { 14, 15.5, 11.5, 10, 7.5 }, pivots.Values.ConvertAll(v => v[0]));
			Assert.False(pivots.Value.ContainsValue(1));
		}

		[Fact]
		public void TickCounterCountsTheTicksOfTheCurrentBar()
		{
			Bars bars = TestHost.Bars(new double[] { 10, 10, 10, 10, 1 });
			TickCounter counter = TestHost.Run(new TickCounter(), bars);
			bars.UpdateBar(10, 10, 10, TestHost.Start, 1);
			counter.ProcessTick();
			bars.UpdateBar(10, 10, 10, TestHost.Start, 1);
			counter.ProcessTick();
			Assert.Equal(3, TestHost.Run(new TickCounter(), bars)[0], 9);
			bars.AddBar(10, 10, 10, 10, TestHost.Start.AddMinutes(1), 1);
			counter.ProcessTick();
			Assert.Equal(3, counter[1], 9);
			Assert.Equal(1, counter[0], 9);
		}

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		public void VolumeAtPriceRowsFromTheLeftEdge(int barCount)
		{
			// Closes 10, 11, 11 (the last a down bar from 12): at 11 up 100 then down 300; VolumeZones over 1 bar: down 300 alone.
			Bars bars = TestHost.Bars(new double[] { 10, 10, 10, 10, 50 }, new double[] { 11, 11, 11, 11, 100 }, new double[] { 12, 12, 11, 11, 300 });
			ChartControl chart = new ChartControl(bars, null);
			IndicatorBase indicator = barCount > 0 ? (IndicatorBase)new VolumeZones { BarCount = barCount, Transparency = 0 } : new VolumeProfile { Transparency = 0 };
			chart.Add(TestHost.Run(indicator, bars));
			// Bars area 360 wide, prices 10 to 12 over 100 rows from y 8: 11 at y 58; the largest row 120 wide.
			using (Bitmap bitmap = new Bitmap(420, 116))
			{
				chart.PaintChart(Graphics.FromImage(bitmap), new Rectangle(0, 0, 420, 116));
				Assert.Equal((barCount == 1 ? Color.Red : Color.Green).ToArgb(), bitmap.GetPixel(15, 58).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(100, 58).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(130, 58).ToArgb());
			}
		}
	}
}
