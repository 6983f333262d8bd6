using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;
using Xunit;
using B = System.Drawing.Brushes;
using Mode = NinjaTrader.Indicator.VolumeFootprint.ValueMode;

namespace NinjaPlugins.Tests
{
	public class FootprintTests
	{
		/// <summary>Plays bid, ask, then the trade, as the host does, at 9:30 plus the seconds given.</summary>
		static void Trade(Instrument instrument, int second, double price, int volume, double bid, double ask)
		{
			DateTime t = TestHost.Start.AddSeconds(second);
			instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Bid, Price = bid, Time = t });
			instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Ask, Price = ask, Time = t });
			instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Last, Price = price, Volume = volume, Time = t });
		}

		static Bitmap Paint(Bars bars, VolumeFootprint fp, int width, int height)
		{
			if (fp.ChartControl == null)
				new ChartControl(bars, null).Add(fp);
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
				fp.ChartControl.PaintChart(g, new Rectangle(0, 0, width, height));
			return bitmap;
		}

		/// <summary>Whether the painting shows, 3 pixels in from the cell's edges, what draw paints on white.</summary>
		static bool Shows(Bitmap painted, Rectangle cell, Action<Graphics> draw)
		{
			Bitmap expected = new Bitmap(painted.Width, painted.Height);
			using (Graphics g = Graphics.FromImage(expected))
			{
				g.Clear(Color.White);
				draw(g);
			}
			for (int x = cell.Left + 3; x < cell.Right - 3; x++)
				for (int y = cell.Top + 3; y < cell.Bottom - 3; y++)
					if (painted.GetPixel(x, y) != expected.GetPixel(x, y))
						return false;
			return true;
		}

		static StringFormat Format(StringAlignment align)
		{
			return new StringFormat { Alignment = align, LineAlignment = StringAlignment.Center };
		}

		/// <summary>
		/// Two one-minute bars (9:30, 9:31). Bar 0: ask 5 and bid 5 at 100, then ask 4 at 100.25; bar 1: bid 2 at 100.25.
		/// Painted 400 x 216: bounds x 0..340, y 8..208; rows 100.25, 100 and the totals (letter, delta) 50 px each;
		/// bars of width + 2 from the right.
		/// </summary>
		static VolumeFootprint TwoBars(Mode mode, out Bars bars)
		{
			bars = TestHost.Bars(new double[] { 100, 100.25, 100, 100.25, 10 });
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint { DefaultViewType = mode }, bars);
			Trade(bars.Instrument, -50, 100, 5, 99.75, 100);
			Trade(bars.Instrument, -40, 100, 5, 100, 100.25);
			Trade(bars.Instrument, -30, 100.25, 4, 100, 100.25);
			bars.AddBar(100.25, 100.25, 100.25, 100.25, TestHost.Start.AddMinutes(1), 2);
			Trade(bars.Instrument, 10, 100.25, 2, 100.25, 100.5);
			return fp;
		}

		[Fact]
		public void TradesLandInTheirBarAndRowAndPaintAsBidTimesAsk()
		{
			Bars bars;
			VolumeFootprint fp = TwoBars(Mode.BidAsk, out bars);
			var p0 = fp.tpoData.Profile.FindPeriod(0);
			// Row = price / 0.25: 100 is row 400, 100.25 row 401.
			Assert.Equal(new[] { 5, 5, 0, 4 }, new[] { p0.GetLevel(400).SellVolume, p0.GetLevel(400).BuyVolume, p0.GetLevel(401).SellVolume, p0.GetLevel(401).BuyVolume });
			Assert.Equal(2, fp.tpoData.Profile.FindPeriod(1).GetLevel(401).SellVolume);
			// A trade for bar 2, still forming and not yet in the bars, starts its period at the trade's time.
			fp.tpoData.Profile.AddTradeData(2, TestHost.Start.AddMinutes(2), 100.5, 3, 100.25, 100.5);
			Assert.Equal(TestHost.Start.AddMinutes(2), fp.tpoData.Profile.FindPeriod(2).StartTime);
			// Bar 0 at x 340 - 2 * 98 = 144, row 100 at y 58.
			Rectangle cell = new Rectangle(144, 58, 96, 50);
			Assert.True(Shows(Paint(bars, fp, 400, 216), cell, g => g.DrawString("5 x 5", fp.Font, B.Black, cell, Format(StringAlignment.Center))));
		}

		[Theory]
		// 100 at the ask, 100.25 at the bid, 100.25 between (keeps the side), 100 at the ask:
		// BidAsk buys 1 + 8, sells 2 + 4; UpDownTick: up, up, unchanged, down: buys 1 + 2 + 4, sells 8.
		[InlineData(DeltaCalculationType.BidAsk, 9, 6)]
		[InlineData(DeltaCalculationType.UpDownTick, 7, 8)]
		public void TradesAreBuysOrSellsByTheCalculationType(DeltaCalculationType type, int buy, int sell)
		{
			Bars bars = TestHost.Closes(100);
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint { DeltaCalculationType = type }, bars);
			Trade(bars.Instrument, 1, 100, 1, 99.75, 100);
			Trade(bars.Instrument, 2, 100.25, 2, 100.25, 100.5);
			Trade(bars.Instrument, 3, 100.25, 4, 100, 100.5);
			Trade(bars.Instrument, 4, 100, 8, 99.75, 100);
			var period = fp.tpoData.Profile.FindPeriod(0);
			Assert.Equal(new[] { buy, sell }, new[] { period.BuyVolume, period.SellVolume });
		}

		[Fact]
		public void PricesPerRowGroupsTicksIntoRows()
		{
			Bars bars = TestHost.Closes(100);
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint { PricesPerRow = 2 }, bars);
			for (int i = 0; i < 4; i++)
				Trade(bars.Instrument, i, 99.75 + i * 0.25, 1 << i, 99.75, 100);
			var period = fp.tpoData.Profile.FindPeriod(0);
			// Ticks 399, 400, 401, 402 (volumes 1, 2, 4, 8) in rows of two: 199 holds 399, 200 holds 400 and 401, 201 holds 402.
			Assert.Equal(new[] { 199, 1, 6, 8 }, new[] { period.FirstIndex, period.GetLevel(199).ComputeTotal(), period.GetLevel(200).ComputeTotal(), period.GetLevel(201).ComputeTotal() });
		}

		[Fact]
		public void ATradeBetweenSessionsIsLeftOut()
		{
			Bars bars = TestHost.Closes(100);
			bars.SessionBegin = new TimeSpan(9, 30, 0);
			bars.SessionEnd = new TimeSpan(16, 0, 0);
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint(), bars);
			Trade(bars.Instrument, -1, 100, 3, 99.75, 100);
			Trade(bars.Instrument, 1, 100, 5, 99.75, 100);
			Assert.Equal(5, fp.tpoData.Profile.FindPeriod(0).ComputeTotal());
			Assert.Equal(TestHost.Start, Assert.Single(fp.tpoData.Profile.Sessions).Start);
		}

		[Theory]
		// One cell: bid 2, ask 6: volume 8, delta +4, +50 %. RoyalBlue is (65, 105, 225).
		[InlineData(Mode.BidAsk, "2 x 6", 0xFFFFFF, false, StringAlignment.Center)]
		[InlineData(Mode.Delta, "+4", 0xFFFFFF, false, StringAlignment.Center)]
		[InlineData(Mode.DeltaPCT, "+50%", 0xFFFFFF, false, StringAlignment.Center)]
		// The only row is the largest: the full volume colour.
		[InlineData(Mode.GraduatedVolume, "8", 0x4169E1, false, StringAlignment.Center)]
		[InlineData(Mode.HighLowVolume, "8", 0x4169E1, true, StringAlignment.Center)]
		// Bid 2 of 8 of 64 px red, the rest green.
		[InlineData(Mode.Histogram, "8", 0x008000, false, StringAlignment.Near)]
		// Delta 4 of 8 is shade round(0.5 * 6) = 3 of 7 of green (0, 128, 0): weight 4 * 255 / 7 = 145,
		// so 255 - 255 * 145 / 255 = 110 and 255 - 127 * 145 / 255 = 183.
		[InlineData(Mode.ColoredVolume, "8", 0x6EB76E, false, StringAlignment.Center)]
		// Bid 2 right-aligned in the left half, ask 6, the larger, in bold in the right half.
		[InlineData(Mode.BidAskLadder, "2", 0xFFFFFF, false, StringAlignment.Far)]
		public void EachViewPaintsItsCellItsOwnWay(Mode mode, string text, int rgb, bool white, StringAlignment align)
		{
			Bars bars = TestHost.Closes(100);
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint { DefaultViewType = mode }, bars);
			Trade(bars.Instrument, 1, 100, 2, 100, 100.25);
			Trade(bars.Instrument, 2, 100, 6, 99.75, 100);
			// One row and two totals rows of 40 px from y 8; the cell ends 2 px left of x 240.
			int width = mode == Mode.BidAskLadder || mode == Mode.BidAsk ? 96 : mode == Mode.Delta ? 48 : mode == Mode.DeltaPCT ? 42 : 64;
			Rectangle cell = new Rectangle(238 - width, 8, width, 40), left = new Rectangle(cell.X, 8, 48, 40), right = new Rectangle(cell.X + 48, 8, 48, 40);
			Bitmap painted = Paint(bars, fp, 300, 136);
			Action<Graphics> draw = g =>
			{
				g.FillRectangle(new SolidBrush(Color.FromArgb(255, Color.FromArgb(rgb))), cell);
				if (mode == Mode.Histogram)
					g.FillRectangle(B.Red, cell.X, 9, 16, 38);
				g.DrawString(text, fp.Font, white ? B.White : B.Black, mode == Mode.BidAskLadder ? left : cell, Format(align));
				if (mode == Mode.BidAskLadder)
					g.DrawString("6", fp.FontBold, B.Black, right, Format(StringAlignment.Near));
			};
			Assert.True(mode == Mode.BidAskLadder ? Shows(painted, left, draw) && Shows(painted, right, draw) : Shows(painted, cell, draw));
		}

		[Theory]
		// 100: bid 5, ask 5 (volume 10, delta 0); 100.25: ask 4 (volume 4, delta 4).
		[InlineData(Mode.BidAsk, 83)]
		[InlineData(Mode.Delta, 33)]
		public void TheLargestCellIsFramed(Mode mode, int framedY)
		{
			Bars bars;
			VolumeFootprint fp = TwoBars(mode, out bars);
			int x = 340 - 2 * (mode == Mode.Delta ? 50 : 98);
			Bitmap painted = Paint(bars, fp, 400, 216);
			Assert.Equal(fp.HighlightFramePen.Color.ToArgb(), painted.GetPixel(x, framedY).ToArgb());
			Assert.Equal(fp.FrameColor.ToArgb(), painted.GetPixel(x, 116 - framedY).ToArgb());
		}

		[Theory]
		// Bar 0: ask 9, bid 5, delta 4, running delta 5, 0, 4; bar 1: bid 2, so cumulative delta 2 of volume 16.
		// Letters by half hour of the day's session: bar 0 ends 9:30, in bracket 18 (S); bar 1 in 19 (T).
		[InlineData("ShowTotalAsk", 0, "9")]
		[InlineData("ShowTotalBid", 0, "5")]
		[InlineData("ShowMaxDelta", 0, "5")]
		[InlineData("ShowMinDelta", 1, "-2")]
		[InlineData("ShowTotalComDelta", 1, "2")]
		[InlineData("ShowTotalComVolume", 1, "16")]
		[InlineData("ShowTotalComRatio", 0, "0.29")]
		[InlineData("ShowSessionLetter", 0, "S")]
		[InlineData("ShowSessionLetter", 1, "T")]
		public void ATotalRowShowsItsValue(string setting, int bar, string text)
		{
			Bars bars;
			VolumeFootprint fp = TwoBars(Mode.BidAsk, out bars);
			fp.ShowSessionLetter = fp.ShowTotalDelta = false;
			typeof(VolumeFootprint).GetProperty(setting).SetValue(fp, true);
			// Rows 100.25, 100 and the total, 50 px each from y 8.
			Rectangle cell = new Rectangle(144 + 98 * bar, 108, 96, 50);
			Assert.True(Shows(Paint(bars, fp, 400, 166), cell, g =>
			{
				g.FillRectangle(new SolidBrush(fp.TotalsBackgroundColor), cell);
				g.DrawString(text, fp.Font, B.Black, cell, Format(StringAlignment.Center));
			}));
		}

		[Fact]
		public void TheLeftAreaShowsARowsSessionVolume()
		{
			Bars bars;
			VolumeFootprint fp = TwoBars(Mode.BidAsk, out bars);
			fp.ShowLeftPrice = fp.ShowBidAskHistogram = false;
			fp.ShowTickTotalVolume = true;
			// 100.25 traded ask 4 in bar 0 and bid 2 in bar 1: 6, right-aligned in the 34 px at the left.
			Rectangle cell = new Rectangle(0, 8, 34, 50);
			Assert.True(Shows(Paint(bars, fp, 400, 216), cell, g => g.DrawString("6", fp.Font, B.Black, cell, Format(StringAlignment.Far))));
		}

		[Fact]
		public void WithAutoScaleOffTheCellsArePaintedInThePanelsRange()
		{
			Bars bars;
			VolumeFootprint fp = TwoBars(Mode.BidAsk, out bars);
			fp.AutoScale = false;
			// The bars' range 100..100.25 fills y 208..8, so the row of 100 spans y 108..308; its visible part is checked.
			Rectangle cell = new Rectangle(144, 108, 96, 200);
			Assert.True(Shows(Paint(bars, fp, 400, 216), new Rectangle(144, 108, 96, 108), g => g.DrawString("5 x 5", fp.Font, B.Black, cell, Format(StringAlignment.Center))));
		}

		[Fact]
		public void TheLeftAreaShowsTheLatestSessionOfThreeOnScreen()
		{
			Bars bars = new Bars(new Instrument("DAYS", 0.25), new Period(PeriodType.Minute, 1));
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint { ShowLeftPrice = false, ShowBidAskHistogram = false, ShowTickTotalVolume = true }, bars);
			for (int day = 0; day < 3; day++)
			{
				bars.AddBar(100.25, 100.25, 100.25, 100.25, TestHost.Start.AddDays(day), 1);
				Trade(bars.Instrument, day * 86400 - 30, 100.25, new[] { 5, 20, 7 }[day], 100, 100.25);
			}
			// All three bars fit in 500 px; one row and two totals rows of 50 px from y 8: the last day traded 7 at 100.25.
			Rectangle cell = new Rectangle(0, 8, 34, 50);
			Assert.True(Shows(Paint(bars, fp, 500, 166), cell, g => g.DrawString("7", fp.Font, B.Black, cell, Format(StringAlignment.Far))));
		}

		[Fact]
		public void RowsAreLaidOutBelowTheToolStripAndLeftOfTheScrollBarWhichLeavesTheScaleFree()
		{
			Bars bars;
			VolumeFootprint fp = TwoBars(Mode.BidAsk, out bars);
			using (Form form = new Form { ClientSize = new Size(400, 216) })
			{
				ChartControl chart = new ChartControl(bars, null) { Dock = DockStyle.Fill };
				chart.Add(fp);
				form.Controls.Add(chart);
				form.Show();
				Paint(bars, fp, 400, 216);
				ToolStrip strip = chart.Controls.OfType<ToolStrip>().Single();
				VScrollBar scroll = chart.Controls.OfType<VScrollBar>().Single();
				// Rows 100.25, 100 and the two totals share y 25..208, 46 px each from the strip's bottom at 25.
				Rectangle cell = new Rectangle(340 - scroll.Width - 2 * 98, strip.Bottom, 96, 46);
				Assert.True(Shows(Paint(bars, fp, 400, 216), cell, g => g.DrawString("0 x 4", fp.Font, B.Black, cell, Format(StringAlignment.Center))));
				Assert.True(strip.Right <= chart.PanelR && scroll.Right == chart.PanelR);
			}
		}

		[Theory]
		// Rows from 400, size 2. Continuation: 403 passes the range 400..402, a second bar runs 403, 404, 402.
		// Pullback up: 402 is 2 below the high 404; down: 398 is 2 above the low 396.
		[InlineData(ActionBarType.Continuation, "100 100.5 100.25 100.75 101 100.5", 100.75, 101, 100.5, 100.5)]
		[InlineData(ActionBarType.Pullback, "100 100.5 100.25 100.75 101 100.5", 100.5, 100.5, 100.5, 100.5)]
		[InlineData(ActionBarType.Pullback, "100 99.5 99.75 99.25 99 99.5", 99.5, 99.5, 99.5, 99.5)]
		public void TheActionBarStartsANewBarByItsType(ActionBarType type, string prices, double open, double high, double low, double close)
		{
			Bars bars = TestHost.Closes(100);
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint { PActionBarType = type, ActionBar_ContinuationBarSize = 2 }, bars);
			foreach (string price in prices.Split(' '))
				Trade(bars.Instrument, 1, double.Parse(price, System.Globalization.CultureInfo.InvariantCulture), 1, 0, 0);
			var bar = fp.tpoData.Profile.ActiveBar;
			Assert.Equal(new[] { 2, open, high, low, close }, new[] { bar.BarNumber, bar.Open, bar.High, bar.Low, bar.Close });
		}

		[Fact]
		public void ASplitButtonSwitchesTheViewOfItsColumn()
		{
			Bars bars;
			VolumeFootprint fp = TwoBars(Mode.BidAsk, out bars);
			Paint(bars, fp, 400, 216);
			ToolStripSplitButton center = (ToolStripSplitButton)fp.ChartControl.Controls.OfType<ToolStrip>().Single().Items[1];
			center.DropDownItems[(int)Mode.Delta].PerformClick();
			// Delta bars are 48 + 2 wide: bar 0 at 340 - 100; its 100.25 row has delta +4.
			Rectangle cell = new Rectangle(240, 8, 48, 50);
			Assert.True(Shows(Paint(bars, fp, 400, 216), cell, g => g.DrawString("+4", fp.Font, B.Black, cell, Format(StringAlignment.Center))));
			Assert.Equal("Delta", center.Text);
		}

		[Fact]
		public void SettingsHoldThroughXmlSerializer()
		{
			VolumeFootprint fp = new VolumeFootprint { BaseUpColor = Color.Navy, FrameColor = Color.FromArgb(10, 20, 30, 40), GridLinePen = new Pen(Color.Olive, 3), FontBold = new Font(FontFamily.GenericSerif, 11, FontStyle.Italic), TPOChars = "xyz", PricesPerRow = 4, DefaultViewType = Mode.Histogram, ShowActionBar = true };
			XmlSerializer serializer = new XmlSerializer(typeof(VolumeFootprint));
			StringWriter xml = new StringWriter();
			serializer.Serialize(xml, fp);
			VolumeFootprint back = (VolumeFootprint)serializer.Deserialize(new StringReader(xml.ToString()));
			Assert.Equal(new object[] { Color.Navy, Color.FromArgb(10, 20, 30, 40), Color.Olive.ToArgb(), 3f, 11f, FontStyle.Italic, "xyz", 4, Mode.Histogram, true },
				new object[] { back.BaseUpColor, back.FrameColor, back.GridLinePen.Color.ToArgb(), back.GridLinePen.Width, back.FontBold.Size, back.FontBold.Style, back.TPOChars, back.PricesPerRow, back.DefaultViewType, back.ShowActionBar });
		}

		[Fact]
		public void LoadHistoryReplaysTheRecordingOnHistoricalBars()
		{
			string folder = Instrument.RecordingFolder;
			Instrument.RecordingFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			try
			{
				Instrument played = new Instrument("HIST", 0.25);
				Trade(played, -60, 100, 5, 99.75, 100);
				Trade(played, -30, 100, 3, 99.75, 100);
				Trade(played, 30, 100.25, 4, 100.25, 100.5);
				Trade(played, 300, 100, 9, 99.75, 100);
				Bars bars = new Bars(new Instrument("HIST", 0.25), new Period(PeriodType.Minute, 1));
				bars.AddBar(100, 100, 100, 100, TestHost.Start, 3);
				bars.AddBar(100.25, 100.25, 100.25, 100.25, TestHost.Start.AddMinutes(1), 4);
				VolumeFootprint fp = TestHost.Run(new VolumeFootprint { LoadHistory = true }, bars);
				fp.loadingThread.Join();
				// 9:29 is in the bar before the chart; 9:29:30 goes to the 9:30 bar as ask 3, 9:30:30 to the 9:31 bar as bid 4; 9:35 is after the chart.
				var profile = fp.tpoData.Profile;
				Assert.Equal(new[] { 3, 4, 7 }, new[] { profile.FindPeriod(0).GetLevel(400).BuyVolume, profile.FindPeriod(1).GetLevel(401).SellVolume, profile.Sessions[0].ComputeTotal() });
			}
			finally
			{
				Instrument.RecordingFolder = folder;
			}
		}
	}
}
