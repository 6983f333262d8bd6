using System;
using System.Drawing;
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
		static void Trade(Bars bars, int second, double price, int volume, double bid, double ask)
		{
			DateTime t = TestHost.Start.AddSeconds(second);
			bars.Instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Bid, Price = bid, Time = t });
			bars.Instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Ask, Price = ask, Time = t });
			bars.Instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Last, Price = price, Volume = volume, Time = t });
		}

		static Bitmap Paint(Bars bars, VolumeFootprint fp, int width, int height)
		{
			ChartControl chart = new ChartControl(bars, null);
			chart.Add(fp);
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
				chart.PaintChart(g, new Rectangle(0, 0, width, height));
			return bitmap;
		}

		/// <summary>Whether two pictures agree inside the rectangle, 3 pixels in from its edges.</summary>
		static bool Same(Bitmap a, Bitmap b, Rectangle r)
		{
			for (int x = r.Left + 3; x < r.Right - 3; x++)
				for (int y = r.Top + 3; y < r.Bottom - 3; y++)
					if (a.GetPixel(x, y) != b.GetPixel(x, y))
						return false;
			return true;
		}

		static Bitmap Reference(int width, int height, Action<Graphics> draw)
		{
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				draw(g);
			}
			return bitmap;
		}

		static StringFormat Format(StringAlignment align)
		{
			return new StringFormat { Alignment = align, LineAlignment = StringAlignment.Center };
		}

		/// <summary>Two one-minute bars (9:30 and 9:31); bar 0 gets trades at 100 and 100.25, bar 1 one at 100.25.</summary>
		static VolumeFootprint TwoBars(Mode mode, out Bars bars)
		{
			bars = TestHost.Bars(new double[] { 100, 100.25, 100, 100.25, 10 });
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint { DefaultViewType = mode }, bars);
			Trade(bars, -50, 100, 5, 99.75, 100);      // at the ask: ask 5 at 100
			Trade(bars, -40, 100, 5, 100, 100.25);     // at the bid: bid 5 at 100
			Trade(bars, -30, 100.25, 4, 100, 100.25);  // ask 4 at 100.25
			bars.AddBar(100.25, 100.25, 100.25, 100.25, TestHost.Start.AddMinutes(1), 2);
			Trade(bars, 10, 100.25, 2, 100.25, 100.5); // bar 1: bid 2 at 100.25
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
			// 400 x 216 chart: bounds x 0..340, y 8..208; two rows of 100 px (100.25 on top);
			// each bar 96 + 2 wide from the right: bar 0 at x 340 - 2 * 98 = 144.
			Rectangle cell = new Rectangle(144, 108, 96, 100);
			Bitmap expected = Reference(400, 216, g => g.DrawString("5 x 5", fp.Font, B.Black, cell, Format(StringAlignment.Center)));
			Assert.True(Same(Paint(bars, fp, 400, 216), expected, cell));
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
			Trade(bars, 1, 100, 1, 99.75, 100);
			Trade(bars, 2, 100.25, 2, 100.25, 100.5);
			Trade(bars, 3, 100.25, 4, 100, 100.5);
			Trade(bars, 4, 100, 8, 99.75, 100);
			var period = fp.tpoData.Profile.FindPeriod(0);
			Assert.Equal(new[] { buy, sell }, new[] { period.BuyVolume, period.SellVolume });
		}

		[Fact]
		public void PricesPerRowGroupsTicksIntoRows()
		{
			Bars bars = TestHost.Closes(100);
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint { PricesPerRow = 2 }, bars);
			Trade(bars, 1, 99.75, 1, 99.75, 100);
			Trade(bars, 2, 100, 2, 99.75, 100);
			Trade(bars, 3, 100.25, 4, 100, 100.25);
			Trade(bars, 4, 100.5, 8, 100.25, 100.5);
			var period = fp.tpoData.Profile.FindPeriod(0);
			// Ticks 399, 400, 401, 402 in rows of two: 199 holds 399, 200 holds 400 and 401, 201 holds 402.
			Assert.Equal(new[] { 199, 1, 6, 8 }, new[] { period.FirstIndex, period.GetLevel(199).ComputeTotal(), period.GetLevel(200).ComputeTotal(), period.GetLevel(201).ComputeTotal() });
		}

		[Fact]
		public void ATradeBetweenSessionsIsLeftOut()
		{
			Bars bars = TestHost.Closes(100);
			bars.SessionBegin = new TimeSpan(9, 30, 0);
			bars.SessionEnd = new TimeSpan(16, 0, 0);
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint(), bars);
			Trade(bars, -1, 100, 3, 99.75, 100);
			Trade(bars, 1, 100, 5, 99.75, 100);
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
		[InlineData(Mode.Histogram, "8", 0x4169E1, false, StringAlignment.Near)]
		// Delta 4 of 8 is shade round(0.5 * 6) = 3 of 7 of green (0, 128, 0): weight 4 * 255 / 7 = 145,
		// so 255 - 255 * 145 / 255 = 110 and 255 - 127 * 145 / 255 = 183.
		[InlineData(Mode.ColoredVolume, "8", 0x6EB76E, false, StringAlignment.Center)]
		[InlineData(Mode.BidAskLadder, "2", 0xFFFFFF, false, StringAlignment.Far)]
		public void EachViewPaintsItsCellItsOwnWay(Mode mode, string text, int rgb, bool white, StringAlignment align)
		{
			Bars bars = TestHost.Closes(100);
			VolumeFootprint fp = TestHost.Run(new VolumeFootprint { DefaultViewType = mode }, bars);
			Trade(bars, 1, 100, 2, 100, 100.25);
			Trade(bars, 2, 100, 6, 99.75, 100);
			Bitmap painted = Paint(bars, fp, 300, 116);
			// One row fills bounds y 8..108; the cell starts 2 + width in from x 240.
			int width = mode == Mode.BidAskLadder || mode == Mode.BidAsk ? 96 : mode == Mode.Delta ? 48 : mode == Mode.DeltaPCT ? 42 : 64;
			Rectangle cell = new Rectangle(240 - 2 - width, 8, width, 100);
			Rectangle left = new Rectangle(cell.X, 8, 48, 100), right = new Rectangle(cell.X + 48, 8, 48, 100);
			Bitmap expected = Reference(300, 116, g =>
			{
				g.FillRectangle(new SolidBrush(Color.FromArgb(255, Color.FromArgb(rgb))), cell);
				g.DrawString(text, fp.Font, white ? B.White : B.Black, mode == Mode.BidAskLadder ? left : cell, Format(align));
				if (mode == Mode.BidAskLadder)
					g.DrawString("6", fp.FontBold, B.Black, right, Format(StringAlignment.Near));
			});
			Assert.True(mode == Mode.BidAskLadder ? Same(painted, expected, left) && Same(painted, expected, right) : Same(painted, expected, cell));
		}

		[Theory]
		// 100: bid 5, ask 5 (volume 10, delta 0); 100.25: ask 4 (volume 4, delta 4).
		[InlineData(Mode.BidAsk, 150)]
		[InlineData(Mode.Delta, 50)]
		public void TheLargestCellIsFramed(Mode mode, int framedY)
		{
			Bars bars;
			VolumeFootprint fp = TwoBars(mode, out bars);
			int x = 340 - 2 * (fp.DefaultViewType == Mode.Delta ? 50 : 98);
			Bitmap painted = Paint(bars, fp, 400, 216);
			Assert.Equal(fp.HighlightFramePen.Color.ToArgb(), painted.GetPixel(x, framedY).ToArgb());
			Assert.Equal(fp.FrameColor.ToArgb(), painted.GetPixel(x, 200 - framedY).ToArgb());
		}
	}
}
