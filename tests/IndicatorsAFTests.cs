using System;
using System.ComponentModel;
using System.Drawing;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class IndicatorsAFTests
	{
		// Highs 12, 14, 13.5, 12.5; lows 9, 10, 11, 9; closes 11, 13, 12, 10.
		static Bars Four()
		{
			return TestHost.Bars(new double[] { 10, 12, 9, 11, 100 }, new double[] { 11, 14, 10, 13, 200 }, new double[] { 13, 13.5, 11, 12, 100 }, new double[] { 12, 12.5, 9, 10, 100 });
		}

		[Fact]
		public void WilderSmoothingOfRangesAndDirectionalMoves()
		{
			// True ranges 3, 4, 2.5, 3.5; period 3: the average of the bars there are (3, 3.5), then a third
			// of the way: 3.5 - 1/3 = 19/6, 19/6 + (3.5 - 19/6) / 3 = 59/18.
			Assert.Equal(59 / 18.0, TestHost.Run(new ATR { Period = 3 }, Four())[0], 9);
			// +DM 0, 2, 0, 0 smoothed 0, 1, 2/3, 4/9; -DM 0, 0, 0, 2 (low fell 2) smoothed 0, 0, 0, 2/3.
			// +DI = 100 * 4/9 / (59/18) = 800/59, -DI 1200/59; DX 0, 100, 100, 100 * (2/9) / (10/9) = 20;
			// ADX 0, 50, 50 + 50/3 = 200/3, 200/3 + (20 - 200/3) / 3 = 460/9.
			DM dm = TestHost.Run(new DM { Period = 3 }, Four());
			Assert.Equal(460 / 9.0, dm[0], 9);
			Assert.Equal(800 / 59.0, dm.Values[1][0], 9);
			Assert.Equal(1200 / 59.0, dm.Values[2][0], 9);
			Assert.Equal(460 / 9.0, TestHost.Run(new ADX { Period = 3 }, Four())[0], 9);
			// (ADX now + ADX two bars ago) / 2 = (460/9 + 50) / 2; on the first bar ADX itself.
			ADXR adxr = TestHost.Run(new ADXR { Interval = 2, Period = 3 }, Four());
			Assert.Equal(455 / 9.0, adxr[0], 9);
			Assert.Equal(0, adxr[3], 9);
			// (+DI - -DI) / (+DI + -DI) = -400 / 2000 = -20 %; 0 when both are 0 (first bar).
			DMI dmi = TestHost.Run(new DMI { Period = 3 }, Four());
			Assert.Equal(-20, dmi[0], 9);
			Assert.Equal(0, dmi[3], 9);
		}

		[Fact]
		public void ChannelsAndBands()
		{
			// sqrt(4) = 2, k = 2 / 3. Closes: EMA 11, 37/3, 109/9, 289/27; again 11, 107/9, 325/27, 301/27.
			// Ranges 3, 4, 2.5, 3.5: EMA 3, 11/3, 26/9, 89/27; again 3, 31/9, 83/27, 29/9. Bands +-2 * 29/9.
			APZ apz = TestHost.Run(new APZ { BandPct = 2, Period = 4 }, Four());
			Assert.Equal(127 / 27.0, apz.Values[0][0], 9);
			Assert.Equal(475 / 27.0, apz.Values[1][0], 9);
			Assert.Contains("Adaptive Price Zone", ((DescriptionAttribute)Attribute.GetCustomAttribute(typeof(APZ), typeof(DescriptionAttribute))).Description);
			// Closes 2, 4, 8: mean 14/3, population deviation sqrt(168/27).
			Bollinger bollinger = TestHost.Run(new Bollinger { NumStdDev = 2, Period = 3 }, TestHost.Closes(1, 2, 4, 8));
			Assert.Equal(14 / 3.0 + 2 * Math.Sqrt(168 / 27.0), bollinger.Values[0][0], 9);
			Assert.Equal(14 / 3.0, bollinger.Values[1][0], 9);
			Assert.Equal(14 / 3.0 - 2 * Math.Sqrt(168 / 27.0), bollinger.Values[2][0], 9);
			// Last two bars: highest high 13.5, lowest low 9, mean 11.25.
			DonchianChannel donchian = TestHost.Run(new DonchianChannel { Period = 2 }, Four());
			Assert.Equal(new[] { 11.25, 13.5, 9 }, new[] { donchian.Values[0][0], donchian.Values[1][0], donchian.Values[2][0] });
		}

		[Fact]
		public void OscillatorsOfTheCloses()
		{
			// Last three changes +2, +4, -2: (6 - 2) / 8 = 50 %.
			Assert.Equal(50, TestHost.Run(new CMO { Period = 3 }, TestHost.Closes(1, 2, 4, 8, 6))[0], 9);
			// 2, 4, 8 fit 5/3 + 3x (x = 0, 1, 2); one bar ahead, x = 3: 32/3; three ahead: 50/3.
			Assert.Equal(50 / 3.0, TestHost.Run(new TSF { Forecast = 3, Period = 3 }, TestHost.Closes(1, 2, 4, 8))[0], 9);
			// FOSC: (9 - 32/3) / 9 * 100, against the forecast made on the bar before.
			Assert.Equal(-500 / 27.0, TestHost.Run(new FOSC { Period = 3 }, TestHost.Closes(1, 2, 4, 8, 9))[0], 9);
			// Place in the range over 3, less 0.5: first bar 0 (no range), then (2-1)/1 - 0.5 and (4-1)/3 - 0.5, both 0.5.
			// x = 0.66 * 0.5 = 0.33, then 0.33 + 0.67 * 0.33 = 0.5511; Fisher 0.5 ln((1+x)/(1-x)) + half the last.
			double first = 0.5 * Math.Log(1.33 / 0.67);
			Assert.Equal(0.5 * Math.Log(1.5511 / 0.4489) + 0.5 * first, TestHost.Run(new FisherTransform { Period = 3 }, TestHost.Closes(1, 2, 4))[0], 9);
		}

		[Fact]
		public void DynamicMomentumIndexPicksTheRsiLengthFromVolatility()
		{
			// Ten flat closes (no deviation: length 30, no RSI value yet), then 2: deviation over 5 = 0.4,
			// its average over 10 = 0.04, 14 * 0.04 / 0.4 = 1.4, raised to 5. RSI(5) from bar 6: the rise gives 100.
			DMIndex dmIndex = TestHost.Run(new DMIndex { Smooth = 2 }, TestHost.Closes(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 2));
			Assert.Equal(100, dmIndex[0], 9);
			Assert.Equal(0, dmIndex[1], 9);
		}

		[Fact]
		public void EaseOfMovementIsTheMidpointMoveOverTheBoxRatio()
		{
			// Midpoints 10.5, 12: move 1.5; box ratio (200 / 100) / range 4 = 0.5: 3. EMA(1) keeps it.
			// A bar without volume moves 0.
			Bars bars = TestHost.Bars(new double[] { 10, 12, 9, 11, 100 }, new double[] { 11, 14, 10, 13, 200 }, new double[] { 13, 16, 12, 15, 0 });
			EaseOfMovement emv = TestHost.Run(new EaseOfMovement { Smoothing = 1, VolumeDivisor = 100 }, bars);
			Assert.Equal(3, emv[1], 9);
			Assert.Equal(0, emv[0], 9);
		}

		[Fact]
		public void CurrentDayOHLRestartsOnANewDay()
		{
			Bars bars = Four();
			Assert.Equal(new[] { 10, 14, 9.0 }, Values(TestHost.Run(new CurrentDayOHL(), bars), 0));
			bars.AddBar(20, 21, 19, 20.5, TestHost.Start.AddDays(1), 100);
			Assert.Equal(new[] { 20, 21, 19.0 }, Values(TestHost.Run(new CurrentDayOHL(), bars), 0));
		}

		[Fact]
		public void DarvasBoxStandsFromItsTopUntilBrokenOut()
		{
			// Top 10 on bar 0, no higher high after. Lows after it: 7, 6.5 (new bottom, count restarts),
			// 7, 7.5, 7: held three bars, the box 10 / 6.5 stands from bar 0; bar 6's low 6 breaks it.
			double[][] rows = { new double[] { 9, 10, 8, 9, 1 }, new double[] { 9, 9, 7, 8, 1 }, new double[] { 8, 9, 6.5, 7, 1 },
				new double[] { 7, 9.5, 7, 9, 1 }, new double[] { 9, 9.8, 7.5, 9, 1 }, new double[] { 9, 9.9, 7, 9, 1 }, new double[] { 9, 9.5, 6, 6.5, 1 } };
			// Up to bar 4 the bottom held two bars only: no box yet.
			Assert.False(TestHost.Run(new Darvas(), TestHost.Bars(rows[0], rows[1], rows[2], rows[3], rows[4])).Values[0].ContainsValue(0));
			Darvas darvas = TestHost.Run(new Darvas(), TestHost.Bars(rows));
			Assert.Equal(new[] { 10, 6.5 }, Values(darvas, 6));
			Assert.Equal(new[] { 10, 6.5 }, Values(darvas, 1));
			Assert.False(darvas.Values[0].ContainsValue(0));
		}

		[Fact]
		public void BuySellPressureSharesTheLiveBarsVolume()
		{
			// Of the live bar's volume 50: 30 at the ask (buy), 10 at the bid (sell), 10 between.
			Bars bars = TestHost.Bars(new double[] { 10, 10, 10, 10, 80 }, new double[] { 10, 10, 9.75, 9.9, 50 });
			BuySellPressure pressure = new BuySellPressure();
			pressure.SetUp(bars, null);
			Play(bars, MarketDataType.Bid, 9.75, 0);
			Play(bars, MarketDataType.Ask, 10, 0);
			Play(bars, MarketDataType.Last, 10, 30);
			Play(bars, MarketDataType.Last, 9.75, 10);
			Play(bars, MarketDataType.Last, 9.9, 10);
			pressure.Update();
			Assert.Equal(new[] { 60, 20.0 }, Values(pressure, 0));
			Assert.False(pressure.Values[0].ContainsValue(1));
		}

		[Fact]
		public void ConstantLinesAndTheCustomPainting()
		{
			Assert.Equal(new[] { 1, 2, 3, 4.0 }, Values(TestHost.Run(new ConstantLines { Line1Value = 1, Line2Value = 2, Line3Value = 3, Line4Value = 4 }, Four()), 0));
			// The sample plots the close and paints it as one line in its plot's colour.
			Bars bars = Four();
			CustomPlotSample sample = TestHost.Run(new CustomPlotSample(), bars);
			Assert.Equal(10, sample[0]);
			int painted = 0;
			using (Bitmap bitmap = new Bitmap(200, 100))
			{
				ChartControl chart = new ChartControl(bars, null);
				chart.Add(sample);
				using (Graphics graphics = Graphics.FromImage(bitmap))
					chart.PaintChart(graphics, new Rectangle(0, 0, 200, 100));
				for (int x = 0; x < 200; x++)
					for (int y = 0; y < 100; y++)
						painted += bitmap.GetPixel(x, y).ToArgb() == Color.Orange.ToArgb() ? 1 : 0;
			}
			Assert.True(painted > 20);
		}

		static double[] Values(IndicatorBase indicator, int barsAgo)
		{
			return indicator.Values.ConvertAll(v => v[barsAgo]).ToArray();
		}

		static void Play(Bars bars, MarketDataType type, double price, long volume)
		{
			bars.Instrument.Play(new MarketDataEventArgs { MarketDataType = type, Price = price, Volume = volume });
		}
	}
}
