using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class BarsAndStylesTests
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		/// <summary>"HH:mm:ss" on 2024-03-04, or a full "yyyy-MM-ddTHH:mm".</summary>
		static DateTime Time(string s)
		{
			return s.Contains("-") ? DateTime.Parse(s, Inv) : new DateTime(2024, 3, 4).Add(TimeSpan.Parse(s, Inv));
		}

		/// <summary>Feeds ticks written "time price volume, ..." through the bar type, as the host does.</summary>
		static Bars Build(PeriodType type, int value, string ticks)
		{
			Bars bars = new Bars(new Instrument("T", 0.25), new Period(type, value));
			foreach (string[] f in ticks.Split(',').Select(t => t.Trim().Split(' ')))
			{
				double price = double.Parse(f[1], Inv);
				bars.Add(price, price, price, price, Time(f[0]), int.Parse(f[2]), false);
			}
			return bars;
		}

		[Theory]
		// Minute 5: 9:35:00 is the last moment of the 9:30-9:35 bar, stamped 9:35; 9:35:01 opens the 9:40 bar.
		[InlineData(PeriodType.Minute, 5, "09:30:10 100 1, 09:33:00 101 2, 09:35:00 99 1, 09:35:01 100.5 3",
			"100/101/99/99/4@09:35:00 100.5/100.5/100.5/100.5/3@09:40:00")]
		// Second 30: 9:30:30 closes the first bar; 9:30:31 and 9:31:05 fall in the bars ending 9:31:00 and 9:31:30.
		[InlineData(PeriodType.Second, 30, "09:30:10 100 1, 09:30:30 101 1, 09:30:31 102 1, 09:31:05 99 2",
			"100/101/100/101/2@09:30:30 102/102/102/102/1@09:31:00 99/99/99/99/2@09:31:30")]
		// Tick 2: two ticks a bar, stamped with the last tick's time.
		[InlineData(PeriodType.Tick, 2, "09:30:01 100 1, 09:30:02 101 2, 09:30:03 99 3",
			"100/101/100/101/3@09:30:02 99/99/99/99/3@09:30:03")]
		// Volume 5: 2 + 3 of the 4 fill bar 1; its other 1 + 4 of the 6 fill bar 2; the last 2 carry into bar 3.
		[InlineData(PeriodType.Volume, 5, "09:30:01 100 2, 09:30:02 101 4, 09:30:03 99 6",
			"100/101/100/101/5@09:30:02 101/101/99/99/5@09:30:03 99/99/99/99/2@09:30:03")]
		// Volume 0: nothing can be placed, so each tick leaves one empty bar.
		[InlineData(PeriodType.Volume, 0, "09:30:01 100 2, 09:30:02 101 4", "100/100/100/100/0@09:30:01 101/101/101/101/0@09:30:02")]
		// Range 4 ticks of 0.25 = 1.00: 100..101 is exactly the range and stays; 99.75 would make 1.25, so opens bar 2.
		[InlineData(PeriodType.Range, 4, "09:30:01 100 1, 09:30:02 101 1, 09:30:03 100.5 1, 09:30:04 99.75 1, 09:30:05 99 1",
			"100/101/100/100.5/3@09:30:03 99.75/99.75/99/99/2@09:30:05")]
		// Reversal 2 ticks = 0.50: 100.5 is 0.5 under the high 101, so a down bar opens; 100 extends it; 100.5 is 0.5 over its low.
		[InlineData(PeriodType.Reversal, 2, "09:30:01 100 1, 09:30:02 101 1, 09:30:03 100.75 1, 09:30:04 100.5 1, 09:30:05 100 1, 09:30:06 100.5 1",
			"100/101/100/100.75/3@09:30:03 100.5/100.5/100/100/2@09:30:05 100.5/100.5/100.5/100.5/1@09:30:06")]
		// Day 2: days 4 and 5 March make one bar stamped with its last day; the 6th opens the bar of the 6th and 7th.
		[InlineData(PeriodType.Day, 2, "2024-03-04T09:30 100 1, 2024-03-05T15:00 101 1, 2024-03-06T09:30 99 1",
			"100/101/100/101/2@2024-03-05 99/99/99/99/1@2024-03-07")]
		// Week: Sunday 10 March opens the week that ends Saturday the 16th.
		[InlineData(PeriodType.Week, 1, "2024-03-04T10:00 100 1, 2024-03-08T10:00 102 1, 2024-03-10T18:00 101 1",
			"100/102/100/102/2@2024-03-09 101/101/101/101/1@2024-03-16")]
		// Month 3: quarters, stamped with their last day.
		[InlineData(PeriodType.Month, 3, "2024-01-15T10:00 100 1, 2024-03-29T10:00 103 1, 2024-04-01T10:00 101 1",
			"100/103/100/103/2@2024-03-31 101/101/101/101/1@2024-06-30")]
		[InlineData(PeriodType.Year, 1, "2023-06-01T10:00 100 1, 2024-01-02T10:00 101 1, 2024-12-31T10:00 99 1",
			"100/100/100/100/1@2023-12-31 101/101/99/99/2@2024-12-31")]
		public void BarTypeBuildsBars(PeriodType type, int value, string ticks, string expected)
		{
			Bars bars = Build(type, value, ticks);
			Assert.Equal(expected, string.Join(" ", Enumerable.Range(0, bars.Count).Select(i => bars.Get(i)).Select(b =>
				string.Format(Inv, "{0}/{1}/{2}/{3}/{4}@{5}", b.Open, b.High, b.Low, b.Close, b.Volume,
					b.Time.ToString(b.Time.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "HH:mm:ss", Inv)))));
		}

		[Theory]
		[InlineData(PeriodType.Tick, true, false)]
		[InlineData(PeriodType.Volume, true, false)]
		[InlineData(PeriodType.Day, false, true)]
		[InlineData(PeriodType.Week, false, true)]
		[InlineData(PeriodType.Month, false, true)]
		[InlineData(PeriodType.Year, false, true)]
		public void BarTypeSaysWhetherItIsIntradayAndTimeBased(PeriodType type, bool intraday, bool timeBased)
		{
			BarsType barsType = Build(type, 1, "09:30:00 100 1").BarsType;
			Assert.Equal(new[] { intraday, timeBased }, new[] { barsType.IsIntraday, barsType.IsTimeBased });
		}

		[Theory]
		// Minute 5: at 9:34 four of the five minutes of the 9:35 bar are gone.
		[InlineData(PeriodType.Minute, 5, "09:31:00 100 1", "09:34:00", 0.8)]
		[InlineData(PeriodType.Tick, 4, "09:31:00 100 1", "09:34:00", 0.25)]
		[InlineData(PeriodType.Volume, 10, "09:31:00 100 4", "09:34:00", 0.4)]
		// Range 4 = 1.00, high less low 0.5; Reversal 4: the up bar is 0.5 under its high 101.
		[InlineData(PeriodType.Range, 4, "09:31:00 100 1, 09:31:01 100.5 1", "09:34:00", 0.5)]
		[InlineData(PeriodType.Reversal, 4, "09:31:00 100 1, 09:31:01 101 1, 09:31:02 100.5 1", "09:34:00", 0.5)]
		// Day: 18:00 is three quarters through the day.
		[InlineData(PeriodType.Day, 1, "2024-03-04T06:00 100 1", "2024-03-04T18:00", 0.75)]
		public void PercentCompleteTellsHowFarTheBarIs(PeriodType type, int value, string ticks, string now, double expected)
		{
			Bars bars = Build(type, value, ticks);
			Assert.Equal(expected, bars.BarsType.GetPercentComplete(bars, Time(now)), 9);
		}

		[Theory]
		// Bar 0 is 2/4/0/1 (down), bar 1 is 1/4/0/3 (up). In a 200 x 216 chart the bars' area is 140 wide (60 for the
		// scale): bars 16 apart and 10 wide, bar 1 centred at x 132, bar 0 at 116; prices 0..4 span y 208..8, 50 a point.
		// Candle: bar 1's body from y 158 (open 1) to 58 (close 3), x 127..136, outlined; wick up to 8; bar 0's body red.
		[InlineData("CandleStyle", "132,100,LimeGreen 127,100,Black 132,30,Black 130,30,White 132,190,Black 116,130,Red")]
		[InlineData("HiLoBarsStyle", "132,100,Black 132,20,Black 134,100,White")]
		// Line from bar 0's close (116, 158) to bar 1's close (132, 58) passes (124, 108).
		[InlineData("LineOnCloseStyle", "124,108,Black 132,158,White 132,30,White")]
		// OHLC: open ticked left at y 158, close right at y 58, in the bar's colour.
		[InlineData("OhlcStyle", "132,100,LimeGreen 128,158,LimeGreen 136,58,LimeGreen 128,58,White 136,158,White 116,190,Red")]
		public void ChartStylePaintsTheBar(string style, string pixels)
		{
			Bars bars = TestHost.Bars(new double[] { 2, 4, 0, 1, 1 }, new double[] { 1, 4, 0, 3, 1 });
			ChartStyle chartStyle = (ChartStyle)Activator.CreateInstance(typeof(ChartStyle).Assembly.GetType("NinjaTrader.Gui.Chart." + style));
			using (Bitmap bitmap = new Bitmap(200, 216))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					new ChartControl(bars, chartStyle).PaintChart(g, new Rectangle(0, 0, 200, 216));
				foreach (string[] p in pixels.Split(' ').Select(p => p.Split(',')))
					Assert.True(Color.FromName(p[2]).ToArgb() == bitmap.GetPixel(int.Parse(p[0]), int.Parse(p[1])).ToArgb(), string.Join(",", p));
			}
		}
	}
}
