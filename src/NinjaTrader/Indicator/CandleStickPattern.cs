/*
 * Candlestick pattern marker. The user picks one ChartPattern and a trend strength, and the
 * indicator exposes PatternFound, its first plotted series, for matches on each bar. Drawing
 * options cover up and down arrow colors and an optional text label with its own font, color and
 * offset. An alerts flag is kept as well.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;

namespace NinjaTrader.Indicator
{
	[Description("Detects common candlestick patterns and marks them on the chart.")]
	public class CandleStickPattern : Indicator
	{
	
		#region Variables
		/// <summary>
		/// Defaults: a lime up arrow, white down arrows, and black 12-point Arial text, drawn
		/// because drawText starts true.
		/// </summary>
		private Color UpArrow = Color.Lime;
		private bool drawText = true;
		private ChartPattern pattern = new ChartPattern();
		private int trendStrength = 3;
		private Font textFont = new Font("Arial", 12);
		private int textMove = 7;
		private Color textColor = Color.Black;
		private Color arrowsDown = Color.White;
		private bool EnableAlerts;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Transparent, "Pattern Found"));
			Overlay		= true;
			// PatternFound's 0 and 1 are no prices: the price panel does not scale to them.
			AutoScale	= false;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{   
			bool up = true, found = false;
			switch (pattern)
			{
				case ChartPattern.BearishBeltHold:
					up = false; found = Trend(1, true) && Open[0] > Close[1] && Open[0] == High[0] && Black(0); break;
				case ChartPattern.BearishEngulfing:
					up = false; found = Trend(1, true) && White(1) && Black(0) && Open[0] > Close[1] && Close[0] < Open[1]; break;
				case ChartPattern.BearishHarami:
					up = false; found = Trend(1, true) && White(1) && Black(0) && Open[0] < Close[1] && Close[0] > Open[1]; break;
				case ChartPattern.BearishHaramiCross:
					up = false; found = Trend(1, true) && White(1) && Doji(0) && Top(0) < Close[1] && Bottom(0) > Open[1]; break;
				case ChartPattern.BullishBeltHold:
					found = Trend(1, false) && Open[0] < Close[1] && Open[0] == Low[0] && White(0); break;
				case ChartPattern.BullishEngulfing:
					found = Trend(1, false) && Black(1) && White(0) && Open[0] < Close[1] && Close[0] > Open[1]; break;
				case ChartPattern.BullishHarami:
					found = Trend(1, false) && Black(1) && White(0) && Open[0] > Close[1] && Close[0] < Open[1]; break;
				case ChartPattern.BullishHaramiCross:
					found = Trend(1, false) && Black(1) && Doji(0) && Top(0) < Open[1] && Bottom(0) > Close[1]; break;
				case ChartPattern.DarkCloudCover:
					up = false; found = Trend(1, true) && White(1) && Open[0] > High[1] && Close[0] < (Open[1] + Close[1]) / 2 && Close[0] > Open[1]; break;
				// Undecided: marked over the bar.
				case ChartPattern.Doji:
					up = false; found = Doji(0); break;
				case ChartPattern.DownsideTasukiGap:
					up = false; found = Trend(2, false) && Black(2) && Black(1) && High[1] < Low[2]
						&& White(0) && Open[0] < Open[1] && Open[0] > Close[1] && Close[0] > High[1] && Close[0] < Low[2]; break;
				case ChartPattern.EveningStar:
					up = false; found = Trend(2, true) && White(2) && Bottom(1) > Close[2] && Black(0) && Close[0] < (Open[2] + Close[2]) / 2; break;
				case ChartPattern.FallingThreeMethods:
					up = false; found = Trend(4, false) && Black(4) && Inside(3) && Inside(2) && Inside(1) && Black(0) && Close[0] < Close[4]; break;
				case ChartPattern.Hammer:
					found = Trend(0, false) && Bottom(0) - Low[0] > 2 * Body(0) && High[0] - Top(0) <= Body(0); break;
				case ChartPattern.HangingMan:
					up = false; found = Trend(0, true) && Bottom(0) - Low[0] > 2 * Body(0) && High[0] - Top(0) <= Body(0); break;
				case ChartPattern.InvertedHammer:
					found = Trend(0, false) && High[0] - Top(0) > 2 * Body(0) && Bottom(0) - Low[0] <= Body(0); break;
				case ChartPattern.MorningStar:
					found = Trend(2, false) && Black(2) && Top(1) < Close[2] && White(0) && Close[0] > (Open[2] + Close[2]) / 2; break;
				case ChartPattern.PiercingLine:
					found = Trend(1, false) && Black(1) && Open[0] < Low[1] && Close[0] > (Open[1] + Close[1]) / 2 && Close[0] < Open[1]; break;
				case ChartPattern.RisingThreeMethods:
					found = Trend(4, true) && White(4) && Inside(3) && Inside(2) && Inside(1) && White(0) && Close[0] > Close[4]; break;
				case ChartPattern.ShootingStar:
					up = false; found = Trend(0, true) && High[0] - Top(0) > 2 * Body(0) && Bottom(0) - Low[0] <= Body(0); break;
				case ChartPattern.StickSandwich:
					found = Trend(2, false) && Black(2) && White(1) && Low[1] > Close[2] && Black(0) && Close[0] == Close[2]; break;
				case ChartPattern.ThreeBlackCrows:
					up = false; found = Trend(2, true) && Black(2) && Black(1) && Black(0) && Close[1] < Close[2] && Close[0] < Close[1]
						&& Open[1] < Open[2] && Open[1] > Close[2] && Open[0] < Open[1] && Open[0] > Close[1]; break;
				case ChartPattern.ThreeWhiteSoldiers:
					found = Trend(2, false) && White(2) && White(1) && White(0) && Close[1] > Close[2] && Close[0] > Close[1]
						&& Open[1] > Open[2] && Open[1] < Close[2] && Open[0] > Open[1] && Open[0] < Close[1]; break;
				case ChartPattern.UpsideGapTwoCrows:
					up = false; found = Trend(2, true) && White(2) && Black(1) && Close[1] > Close[2]
						&& Black(0) && Open[0] > Open[1] && Close[0] < Close[1] && Close[0] > Close[2]; break;
				case ChartPattern.UpsideTasukiGap:
					found = Trend(2, true) && White(2) && White(1) && Low[1] > High[2]
						&& Black(0) && Open[0] < Close[1] && Open[0] > Open[1] && Close[0] < Low[1] && Close[0] > High[2]; break;
			}
			PatternFound.Set(found ? 1 : 0);
			if (found)
				MarkPattern(up);
		}

		/// <summary>
		/// True when the trendStrength closes before the oldest bar the pattern reads (first bars
		/// ago) each rose (up) or fell on the one before, and when the bars are there.
		/// </summary>
		private bool Trend(int first, bool up)
		{
			if (CurrentBar < first + (trendStrength > 0 ? trendStrength + 1 : 0))
				return false;
			for (int i = first + 1; i <= first + trendStrength; i++)
				if (up ? Close[i] <= Close[i + 1] : Close[i] >= Close[i + 1])
					return false;
			return true;
		}

		private bool White(int barsAgo) { return Close[barsAgo] > Open[barsAgo]; }
		private bool Black(int barsAgo) { return Close[barsAgo] < Open[barsAgo]; }
		private double Body(int barsAgo) { return Math.Abs(Close[barsAgo] - Open[barsAgo]); }
		private double Top(int barsAgo) { return Math.Max(Open[barsAgo], Close[barsAgo]); }
		private double Bottom(int barsAgo) { return Math.Min(Open[barsAgo], Close[barsAgo]); }
		// A doji's body is at most a tenth of its range.
		private bool Doji(int barsAgo) { return Body(barsAgo) <= (High[barsAgo] - Low[barsAgo]) / 10; }
		// Within the range of the first bar of a three methods pattern (4 bars ago).
		private bool Inside(int barsAgo) { return High[barsAgo] < High[4] && Low[barsAgo] > Low[4]; }

		/// <summary>
		/// An up arrow under the bar's low or a down arrow over its high, the pattern's name on the
		/// other side textMove pixels away, and an alert.
		/// </summary>
		private void MarkPattern(bool up)
		{
			string tag = "CandleStickPattern" + CurrentBar;
			if (up)
				DrawArrowUp(tag, 0, Low[0], UpArrow);
			else
				DrawArrowDown(tag, 0, High[0], arrowsDown);
			if (drawText)
				DrawText(tag + "Text", pattern.ToString(), 0, up ? High[0] : Low[0], up ? -textMove : textMove, textColor, textFont);
			if (EnableAlerts)
				Alert(tag, NinjaTrader.Cbi.Priority.Medium, pattern + " pattern", "", 0, Color.White, Color.Black);
		}

		#region ToString override
		/// <summary>
		/// Returns the NinjaScript string for this indicator.
		/// </summary>
		public override string ToString()
		{  
			return Name + "(" + pattern + ", " + trendStrength + ")";
		}
		#endregion

		#region PatternFound
		/// <summary>
		/// Like the other output series, this one is hidden from the property grid and from XML,
		/// and index 0 refers to the first plot.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public DataSeries PatternFound
		{
			get { return Values[0]; }
		}
		#endregion

		#region Properties
		/// <summary>
		/// Choose a candlestick pattern to chart.
		/// </summary>
		[Description("Choose a candlestick pattern to chart.")]
		[NinjaTrader.Gui.Design.DisplayNameAttribute("Chart Pattern")]
		[Category("Parameters")]
		public ChartPattern Pattern
		{
			get{ return pattern;}
			set{ pattern=value;}
		}
		[Description("Number of bars required to define a trend when a pattern requires a prevailing trend. A value of zero will disable trend requirement.")]
		[NinjaTrader.Gui.Design.DisplayNameAttribute("Trend strength")]
		[Category("Parameters")]
		public int TrendStrength
		{
			// Defaults to 3 bars, and the setter stores any value as given.
			get{ return trendStrength;}
			set{ trendStrength=value;}
		}
		#endregion
	}
}
