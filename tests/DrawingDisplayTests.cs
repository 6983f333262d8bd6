using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class DrawingDisplayTests
	{
		// Price 101: bar 1 crosses up, bar 2 stays above, bar 3 falls back under, bar 4 crosses again.
		static Bars Crossing()
		{
			return TestHost.Bars(new[] { 100, 100.5, 99.5, 100, 100 }, new[] { 100, 101.5, 99.75, 101.25, 100 },
				new[] { 101.25, 102, 101.25, 101.75, 100 }, new[] { 100.75, 100.75, 100, 100.5, 100 }, new[] { 100.5, 101.25, 100.25, 101, 100 });
		}

		/// <summary>Bars of a type and value, a minute apart from the start given.</summary>
		static Bars Make(PeriodType type, int value, DateTime start, params double[][] rows)
		{
			Bars bars = new Bars(new Instrument("T", 0.25), new Period(type, value));
			for (int i = 0; i < rows.Length; i++)
				bars.AddBar(rows[i][0], rows[i][1], rows[i][2], rows[i][3], start.AddMinutes(i), (int)rows[i][4]);
			return bars;
		}

		/// <summary>Paints the chart with the indicator (no chart style) into a 260 x 116 bitmap (120 high with a panel).</summary>
		static Bitmap Paint(IndicatorBase indicator, Bars bars)
		{
			ChartControl chart = new ChartControl(bars, null);
			chart.Add(indicator);
			Bitmap bitmap = new Bitmap(260, indicator.Overlay ? 116 : 120);
			using (Graphics g = Graphics.FromImage(bitmap))
				chart.PaintChart(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
			return bitmap;
		}

		static int Argb(Bitmap bitmap, int x, int y) { return bitmap.GetPixel(x, y).ToArgb(); }

		[Fact]
		public void PriceAlertDrawsItsTriggerLineWhereThePriceCrosses()
		{
			Bars bars = Crossing();
			PriceAlert alert = TestHost.Run(new PriceAlert { Price = 101, ShowTriggerLine = true }, bars);
			PlotObjects.DashedLinePlot line = Assert.IsType<PlotObjects.DashedLinePlot>(alert.PlotObjects.GetPlot("PriceAlertLine4"));
			Assert.Equal(new[] { 4, 3 }, new[] { line.StartBars, line.EndBars });
			Assert.Equal(101, line.EndY);
			Assert.Equal(3, alert.PlotObjects.allPlots.Count);
			using (Bitmap bitmap = Paint(alert, bars))
			{
				// Bars at x 200 - (4 - i) * 16 - 8: 128, 144, 160, 176, 192. Range 99.5..102 over y
				// 8..108: 101 at 108 - 1.5 / 2.5 * 100 = 48. Lines join bars 0-1, 2-3 and 3-4.
				Assert.Equal(Color.Black.ToArgb(), Argb(bitmap, 136, 48));
				Assert.Equal(Color.White.ToArgb(), Argb(bitmap, 152, 48));
				Assert.Equal(Color.Black.ToArgb(), Argb(bitmap, 168, 48));
				Assert.Equal(Color.Black.ToArgb(), Argb(bitmap, 184, 48));
			}
		}

		[Fact]
		public void PriceAlertAlertsOncePerCrossing()
		{
			List<string> ids = new List<string>();
			PriceAlert alert = new PriceAlert { Price = 101 };
			EventHandler<AlertEventArgs> handler = (s, e) => { if (s == alert) ids.Add(e.Id); };
			IndicatorBase.AlertRaised += handler;
			TestHost.Run(alert, Crossing());
			IndicatorBase.AlertRaised -= handler;
			Assert.Equal(new[] { "PriceAlertAlert1", "PriceAlertAlert3", "PriceAlertAlert4" }, ids);
		}

		[Fact]
		public void SameTagReplacesAndRemoveByTagTakesAway()
		{
			PriceAlert host = TestHost.Run(new PriceAlert { Price = 1000 }, TestHost.Closes(100, 101, 102));
			host.DrawLine("a", 0, 100, 1, 100, Color.Red);
			host.DrawText("a", "x", 2, 101, 0, Color.Blue, SystemFonts.DefaultFont);
			// Two bars ago from bar 2 is bar 0.
			PlotObjects.PlotObject text = Assert.IsType<PlotObjects.TextPlotObject>(Assert.Single(host.PlotObjects.allPlots));
			Assert.Equal(0, text.StartBars);
			host.PlotObjects.RemoveByTag("a");
			Assert.Empty(host.PlotObjects.allPlots);
			Assert.Empty(host.PlotObjects.PlotsByTag);
		}

		[Fact]
		public void MarkersLandAboveAndBelowTheirPrice()
		{
			Bars bars = TestHost.Bars(new[] { 100.0, 102, 99, 101, 100 }, new[] { 101.0, 102, 99, 100, 100 });
			PriceAlert host = TestHost.Run(new PriceAlert { Price = 1000 }, bars);
			host.DrawArrowDown("down", 0, 101, Color.Red);
			host.DrawArrowUp("up", 0, 100, Color.Lime);
			using (Bitmap bitmap = Paint(host, bars))
			{
				// Range 99..102 over y 8..108: 101 at y 41, 100 at y 75; bar 1 at x 192. Markers are
				// 10 pixels (the bar width) long, their tips 3 pixels off their price.
				Assert.Equal(Color.Red.ToArgb(), Argb(bitmap, 192, 33));
				Assert.Equal(Color.White.ToArgb(), Argb(bitmap, 192, 49));
				Assert.Equal(Color.Lime.ToArgb(), Argb(bitmap, 192, 83));
				Assert.Equal(Color.White.ToArgb(), Argb(bitmap, 192, 67));
			}
		}

		// Closes 104.75, 105, 104, 103, then a black bar 4 and a white bar 5 that engulfs it.
		[Theory]
		[InlineData(2, 1)]
		[InlineData(3, 0)]
		public void CandleStickPatternMarksABullishEngulfingAfterItsTrend(int trendStrength, int found)
		{
			CandleStickPattern csp = TestHost.Run(new CandleStickPattern { Pattern = ChartPattern.BullishEngulfing, TrendStrength = trendStrength },
				TestHost.Bars(new[] { 104, 105, 104, 104.75, 100 }, new[] { 106, 106, 104.5, 105, 100 }, new[] { 105, 105, 103.5, 104, 100 },
				new[] { 104, 104, 102.5, 103, 100 }, new[] { 103, 103, 101.5, 102, 100 }, new[] { 101.5, 103.5, 101, 103.5, 100 }));
			// Bar 4 is black after black: no pattern. Three falling closes before bar 4 need 104.75 > 105.
			Assert.Equal(0, csp.PatternFound[1]);
			Assert.Equal(found, csp.PatternFound[0]);
			Assert.Equal(found * 2, csp.PlotObjects.allPlots.Count);
			if (found == 0)
				return;
			PlotObjects.PlotObject arrow = Assert.IsType<PlotObjects.BelowMarker>(csp.PlotObjects.GetPlot("CandleStickPattern5"));
			Assert.Equal(101, arrow.StartY);
			Assert.Equal(Color.Lime.ToArgb(), arrow.PlotColor.ToArgb());
			PlotObjects.TextPlotObject text = (PlotObjects.TextPlotObject)csp.PlotObjects.GetPlot("CandleStickPattern5Text");
			Assert.Equal("BullishEngulfing 103.5 -7", text.Text + " " + text.StartY + " " + text.OffsetY);
			Assert.Equal("CandleStickPattern(BullishEngulfing, 2)", csp.ToString());
		}

		// Day 1: high 105, low 99, close 102: PP 102, R1 2*102-99 = 105, S1 2*102-105 = 99,
		// R2 102+6 = 108, S2 96, R3 105+2*3 = 111, S3 99-2*3 = 93. User values 110/100/105 give PP 105.
		[Theory]
		[InlineData(PivotRange.Daily, HLCCalculationMode.CalcFromIntradayData, 102, 105, 108, 111, 99, 96, 93)]
		[InlineData(PivotRange.Daily, HLCCalculationMode.UserDefinedValues, 105, 110, 115, 120, 100, 95, 90)]
		[InlineData(PivotRange.Weekly, HLCCalculationMode.CalcFromIntradayData)]
		public void PivotsComeFromThePriorPeriod(PivotRange range, HLCCalculationMode mode, params double[] levels)
		{
			Bars bars = Make(PeriodType.Minute, 1, new DateTime(2024, 1, 2, 23, 58, 0),
				new[] { 100, 104, 99, 101, 0.0 }, new[] { 101, 105, 100, 102, 0.0 }, new[] { 102, 103, 101, 102.5, 0.0 });
			Pivots pivots = TestHost.Run(new Pivots { PivotRangeType = range, PriorDayHLC = mode, Width = 1, UserDefinedHigh = 110, UserDefinedLow = 100, UserDefinedClose = 105 }, bars);
			Assert.Equal(levels.Length > 0, pivots.PP.ContainsValue(0));
			if (levels.Length == 0)
				return;
			DataSeries[] series = { pivots.PP, pivots.R1, pivots.R2, pivots.R3, pivots.S1, pivots.S2, pivots.S3 };
			Assert.Equal(levels, Array.ConvertAll(series, s => s[0]));
			Assert.Equal(mode == HLCCalculationMode.UserDefinedValues, pivots.PP.ContainsValue(2));
			if (mode == HLCCalculationMode.UserDefinedValues)
				return;
			using (Bitmap bitmap = Paint(pivots, bars))
			{
				// Range 93..111 over y 8..108: PP at 108 - 9 / 18 * 100 = 58. Width 1: only over the
				// last bar (x 184..200), not over bar 1 (x 176).
				Assert.Equal(Color.Blue.ToArgb(), Argb(bitmap, 192, 58));
				Assert.Equal(Color.White.ToArgb(), Argb(bitmap, 176, 58));
			}
		}

		[Theory]
		[InlineData(PeriodType.Minute, false, "Time remaining = 00:00:45")]
		[InlineData(PeriodType.Minute, true, "Bar timer waiting for real time data")]
		[InlineData(PeriodType.Tick, false, "Bar timer only works on minute based bars")]
		public void BarTimerShowsTheTimeLeftOrWhyNot(PeriodType type, bool historical, string shown)
		{
			Bars bars = Make(type, 1, TestHost.Start, new[] { 100, 100, 100, 100, 1.0 });
			bars.IsRealtime = !historical;
			BarTimer timer = TestHost.Run(new BarTimer(), bars);
			// A trade 15 seconds into the 9:30 minute leaves 45 seconds.
			bars.Instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Last, Price = 100, Time = TestHost.Start.AddSeconds(15) });
			Paint(timer, bars).Dispose();
			timer.Dispose();
			Func<string, string> field = name => (string)typeof(BarTimer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(timer);
			Assert.Equal(shown, field("statusText") ?? field("remainingText"));
		}

		[Theory]
		[InlineData(false, 10, 3)]
		[InlineData(true, 0, 0)]
		public void BuySellVolumeSplitsLiveTradesAtTheAskAndTheBid(bool historical, double stacked, double sells)
		{
			Bars bars = TestHost.Closes(100);
			bars.IsRealtime = !historical;
			BuySellVolume volume = new BuySellVolume();
			volume.SetUp(bars, null);
			// Bid 100, ask 100.25: 5 and 2 bought at or over the ask, 3 sold at the bid, 4 between.
			foreach (double[] md in new[] { new[] { 1, 100.0, 0 }, new[] { 0, 100.25, 0 }, new[] { 2, 100.25, 5 }, new[] { 2, 100.5, 2 }, new[] { 2, 100.0, 3 }, new[] { 2, 100.1, 4 } })
				bars.Instrument.Play(new MarketDataEventArgs { MarketDataType = (MarketDataType)md[0], Price = md[1], Volume = (long)md[2] });
			volume.Update();
			Assert.Equal(!historical, volume.Values[0].ContainsValue(0));
			Assert.Equal(new[] { stacked, sells }, new[] { volume.Values[0][0], volume.Values[1][0] });
		}

		// The last bar spans 100.5 to 102: 6 ticks of 0.25; counting down from a 10 tick range bar leaves 4.
		[Theory]
		[InlineData(PeriodType.Minute, false, 6)]
		[InlineData(PeriodType.Range, true, 4)]
		public void RangeCounterCountsTheBarsTicks(PeriodType type, bool countDown, double shown)
		{
			RangeCounter counter = TestHost.Run(new RangeCounter { CountDown = countDown },
				Make(type, 10, TestHost.Start, new[] { 100, 100, 100, 100, 1.0 }, new[] { 101, 102, 100.5, 101.5, 1.0 }));
			Assert.Equal(shown, counter.Value[0]);
		}

		// Counting down: minute bars have no volume target and show the bar's volume; Volume 30 bars
		// show 30 - 13 left; percent of the average 15; range bars show the current bar's volume.
		[Theory]
		[InlineData(PeriodType.Minute, false, 250.0, 100.0, 200.0, 250.0)]
		[InlineData(PeriodType.Volume, false, 17.0, 30.0, 13.0)]
		[InlineData(PeriodType.Minute, true, 200.0, 10.0, 10.0, 10.0, 30.0)]
		[InlineData(PeriodType.Range, false, 1.0, 5.0, 1.0)]
		public void VolumeCounterShowsTheCountOnEveryPaint(PeriodType type, bool percent, double shown, params double[] volumes)
		{
			Bars bars = Make(type, 30, TestHost.Start, Array.ConvertAll(volumes, v => new[] { 1, 1, 1, 1, v }));
			VolumeCounter counter = TestHost.Run(new VolumeCounter { ShowPercent = percent }, bars);
			Assert.Equal(shown, counter.Values[0][0]);
			Paint(counter, bars).Dispose();
			using (Bitmap bitmap = Paint(counter, bars))
			{
				// On the second paint too, the label is centred at x 200 - 10 / 2 and halfway down
				// the panel below y 80 (of 40 pixels).
				bool cyan = false;
				for (int x = 180; x < 210; x++)
					for (int y = 92; y < 108; y++)
						cyan |= bitmap.GetPixel(x, y).B > bitmap.GetPixel(x, y).R + 40;
				Assert.True(cyan);
			}
		}
	}
}
