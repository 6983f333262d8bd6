#region Using declarations

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using Color = System.Drawing.Color;
using Pen = System.Drawing.Pen;
using Footprint.PainterBase;
using ProfileSession = Indicators.VolumeProfile.VolumeProfileCalculator.ProfileSession;
using TPO = Indicators.VolumeProfile.VolumeProfileCalculator.ProfileLevel;
using Histogram = Footprint.VolumePainters.VolumeBarPainter;
using GraduatedVolume = Footprint.LevelPainters.LevelBrushPainter;
using ColorVolume = Footprint.CellPainters.CellBrushPainter;
using Delta = Footprint.LabelPainters.LabelPainter;
using DeltaPCT = Footprint.TextOverlayPainters.TextOverlayPainter;
using BidAsk = Footprint.BrushPainters.SolidBrushPainter;
using BidAskLadder = Painters.Labelled.LabelledSeriesPainter;
using HighLowVolume = Footprint.ProfilePainters.ProfilePainter;

#endregion

//This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    [Gui.Design.DisplayName(" Volume Footprint")]
    [Description("Volume Footprint")]
    public class VolumeFootprint : Indicator
    {
        #region Variables
        #region Variables - Private

        /// <summary>
        /// Width in pixels of a candle body; a candle takes CellWidth + 2 pixels of each bar column
        /// and of the action bar area.
        /// </summary>
        private const int CellWidth = 7;
        private const bool OutlineCells = false;
        private const bool DevLogColorsDefault = false;
        private string[] comboBoxLines;
        /// <summary>
        /// One-element array holding the session letter string that TPOChars reads and writes; each
        /// 30-minute bracket of a session takes the next character, wrapping after the last one.
        /// </summary>
        private string[] _tpoChars = { "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz" };
        /// <summary>
        /// Total rows shown under the bars, rebuilt in TotalType order on every GetMinMaxValues
        /// call; its count also reserves that many rows below the lowest price row.
        /// </summary>
        internal List<TotalType> totalTypes;
        internal Color gridColor;
        internal Pen gridPen = new Pen(Color.LightGray);
        internal Color frameColor = Color.Gray;
        internal List<SolidBrush> frameBrushCache; 
        internal Font smallFont;
        internal Font boldFont;
        private Font font = new Font(FontFamily.GenericSansSerif, 8f);
        private Font boldFloatFont = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Bold);
        private string tradeLines;
        private string askLines;
        private Brush hlLinesBrush;
        internal Color candlesColor = Color.Transparent;
        internal Brush whiteBrush;
        internal bool isDrawGrid;
        internal bool isDrawCandles;
        internal bool isDrawLabels = true;
        internal bool roundPriceToTick;
        private int pricesPerRow = 1;
        /// <summary>
        /// Holds the profile calculator that all trades go into, and is also the lock object shared
        /// by the market data handler, the history thread and painting.
        /// </summary>
        [XmlIgnore]
        internal TpoData tpoData;
        internal Pen upPen;
        internal Pen downPen;
        internal Pen outlinePen;
        internal int paintPlotsMidUpdate;
        private bool initialized;
        private bool eventsAttached;
        /// <summary>
        /// Price range of the panel as last given to Plot; RowY and DrawCandle map prices to pixels
        /// with it and lastBounds.
        /// </summary>
        private double scaleMin;
        private double scaleMax;
        /// <summary>
        /// Panel rectangle from the last Plot; it is empty until the first Plot, and in that case
        /// GetMinMaxValues falls back to the chart's PanelV height.
        /// </summary>
        private Rectangle lastBounds;
        private VScrollBar vScroll;
        private bool vScrollAdded;
        private bool scrolling;
        private double priceStep;
        private Brush askBrush;
        private Brush bidBrush;
        private Brush textBrush;
        private Brush backBrush;
        internal Brush totalsBackBrush;
        private Brush highlightBrush;
        private ValueMode defaultValueMode;
        private ValueMode pendingValueMode;
        private FootprintPainterBase mainColumn;
        private FootprintPainterBase actionBarColumn;
        internal List<FootprintPainterBase> currentColumns;
        internal List<FootprintPainterBase> bidAskColumns;
        internal List<FootprintPainterBase> candleBarColumns;
        internal Thread loadingThread;
        private bool exitLoadingStage;
        /// <summary>
        /// When set by the Sessions button, a vertical line is drawn to the left of each bar whose
        /// session differs from the previous bar's.
        /// </summary>
        private bool sessionStart;
        /// <summary>
        /// Both are in ticks of time: how far the replay has got past fromTime, and the full span
        /// to replay, which together give the loading percentage.
        /// </summary>
        private double historyProgress;
        private double historyLength;
        private DateTime fromTime;
        private DateTime toTime;
        private bool historyLoaded;
        private string loadingErrorMessage;
        /// <summary>
        /// Absolute indexes of the leftmost and rightmost bars drawn, set in GetMinMaxValues from
        /// the chart's last painted bar and the width available.
        /// </summary>
        internal int firstIndex;
        internal int lastIndex;
        private TimeSpan timeTaken;
        private TimeSpan timeElapsed;
        internal int totalCanvasWidth;
        private double low;
        private double high;
        private int last5ReportedBarIndex;
        private ToolStrip btnBar;
        private ToolStripSplitButton leftValBar;
        private ToolStripSplitButton centerValBar;
        private ToolStripSplitButton rightValBar;
        private ToolStripButton sessionButton;
        #region Colors cache
        /// <summary>
        /// Number of shades GetColor spreads values over, from 0 to colorRange - 1.
        /// </summary>
        internal int colorRange = 7;
        private Color deltaNegHigh = Color.FromArgb(200, 0, 170);
        private Color deltaNegLow = Color.Fuchsia;
        private Color deltaPosHigh = Color.Lime;
        private Pen highFramePen = new Pen(Color.FromArgb(0x00, 0x8B, 0xFF), 2f);
        private Color colvVolumeLow = Color.FromArgb(200, 200, 200);
        private Color colvVolumeHigh = Color.Black;
        private bool actionBarTotalDelta = true;
        private bool actionBarTotalAsk = false;
        private bool actionBarTotalBid = false;
        private bool actionBarTotalVolume = false;
        private bool actionBarTotalComDelta = false;
        private bool actionBarComRatio;
        private bool actionBarTotalComVolume;
        private bool actionBarTotalMaxDelta;
        private bool actionBarTotalMinDelta;
        private bool actionBarSessionLetter = true;
        private bool actionBarLeftPrice = true;
        private bool actionBarTickVolume;
        private bool actionBarBidAskHistogram = true;
        private DeltaCalculationType deltaCalcType = DeltaCalculationType.BidAsk;
        private Color upColor;
        private bool loadHistory;
        private bool showActionBar;
        private bool devLogColors = DevLogColorsDefault;
        private ActionBarType actionBarType;
        private int actionBarContinuationBarHeight = 16;
        private bool highlightChanged;
        private string font_Serialize;
        private double lastBid;
        private double lastAsk;
        private FootprintPainterBase leftColumn;
        private int leftWidth;
        /// <summary>
        /// Row layout from GetMinMaxValues, where rows are price levels counted in units of
        /// PricesPerRow ticks: rowCount spans all rows with data on screen, visibleRows is how many
        /// fit beside the total rows, and topRow and bottomRow bound the rows drawn after
        /// scrolling.
        /// </summary>
        private int rowCount;
        private int visibleRows;
        private int topRow;
        private int bottomRow;
        /// <summary>
        /// Width of the scroll bar, kept at zero until the chart control's handle exists.
        /// </summary>
        private int scrollWidth;
        /// <summary>
        /// Widths in pixels of the left area's price labels and row volume labels.
        /// </summary>
        private const int PriceWidth = 50;
        private const int VolumeWidth = 40;

        #endregion  
        #endregion Variables - Private
        #endregion Variables
        #region Methods
        #region Methods - Protected
        /// <summary>
        /// Called one time per indicator when they are initialized.
        /// </summary>
        protected override void Initialize()
        {
            Overlay = true;
            CalculateOnBarClose = false;
            // Names shown in the split buttons, in the same order as ValueMode; AddActionBarButton
            // and the menu item tags index this array by the enum's value, so the two must stay in
            // step.
            comboBoxLines = new string[] { "Bid x Ask", "Bid/Ask Ladder", "Delta", "Delta %", "Graduated Volume", "Colored Volume", "High/Low Volume", "Histogram" };
            upPen = new Pen(CandleUpColor);
            downPen = new Pen(CandleDownColor);
            // Draws the session start lines, 2 pixels wide.
            outlinePen = new Pen(FrameColor, 2);
            backBrush = new SolidBrush(Color.White);
            textBrush = new SolidBrush(Color.Black);
            totalsBackBrush = new SolidBrush(TotalsBackgroundColor);
            totalTypes = new List<TotalType>();
            // The calculator receives the tick size, PricesPerRow, the delta type and the action
            // bar settings at this point, so it takes those property values as they stand when
            // Initialize runs.
            tpoData = new TpoData { Profile = new Indicators.VolumeProfile.VolumeProfileCalculator(this, TickSize, PricesPerRow, Bars, Bars.SessionBegin, Bars.SessionEnd, deltaCalcType, actionBarType, actionBarContinuationBarHeight) };
            // Copied here and used when AttachControls builds the centre column on the first
            // GetMinMaxValues call.
            defaultValueMode = DefaultViewType;
            // From here on, live bids, asks and trades feed OnMarketData; Dispose removes the
            // handler.
            Instrument.AddMarketDataHandler(OnMarketData);
        }
        private void CheckHighlights()
        {
        }

        /// <summary>
        /// On the last historical bar, with LoadHistory, starts the thread that replays the
        /// recorded market data from the start of the chart's first bar.
        /// </summary>
        protected override void OnBarUpdate()
        {
            // Runs at most once: only with LoadHistory on, only while historical, only when the
            // last loaded bar is reached, and never again after loadingThread is set.
            if (!loadHistory || !Historical || loadingThread != null || CurrentBar < Bars.Count - 1)
                return;
            // Replay starts Period.Value minutes before the first bar's time, plus one tick so the
            // boundary itself is left out, and ends at the last historical bar's time; on a
            // 5-minute series whose first bar is stamped 09:35, replay begins just after 09:30.
            fromTime = Bars.GetTime(0).AddMinutes(-Bars.Period.Value).AddTicks(1);
            toTime = Bars.GetTime(CurrentBar);
            // Denominator of the loading percentage drawn by Plot.
            historyLength = (toTime - fromTime).Ticks;
            loadingThread = new Thread(() =>
            {
                try
                {
                    // The loader calls OnMarketData for each recorded event, and OnMarketData
                    // tells those events apart from live data by the sender's type.
                    MarketData.MarketDataLoader.ShouldProcess(Instrument, fromTime, toTime, OnMarketData);
                }
                catch (Exception ex)
                {
                    // Kept for Plot to draw in the top-left corner; historyLoaded is still set
                    // below, so the loading text goes away.
                    loadingErrorMessage = ex.Message;
                }
                historyLoaded = true;
                // The chart is repainted through BeginInvoke because this code runs on the loader
                // thread, not on the control's thread.
                if (ChartControl != null && ChartControl.IsHandleCreated)
                    ChartControl.BeginInvoke(new MethodInvoker(ChartControl.Invalidate));
            });
            // A background thread does not keep the process alive if the chart closes during the
            // replay.
            loadingThread.IsBackground = true;
            loadingThread.Start();
        }

        /// <summary>
        /// The bar that a live trade goes to: the last one, which the host has already updated.
        /// </summary>
        private int checkBars(double tickPrice)
        {
            return Bars.Count - 1;
        }

        private int BarColumnWidth
        {
            // One bar's column is the painter width, plus CellWidth + 2 for the candle when
            // candles are on, plus a 2-pixel gap; a BidAsk painter (96) with candles gives 96 + 9
            // + 2 = 107.
            get { return mainColumn.Width + (isDrawCandles ? CellWidth + 2 : 0) + 2; }
        }

        /// <summary>
        /// The y of a row's lower edge, which is the upper edge of the row below.
        /// </summary>
        private int RowY(int row)
        {
            // Row r covers the ticks from r * PricesPerRow up to one below (r + 1) * PricesPerRow,
            // so its lower edge sits half a tick below its first tick; with PricesPerRow 1 and
            // TickSize 0.25, row 4000 runs from price 999.875 to 1000.125, centred on 1000.
            return ChartControl.GetYByValue(lastBounds, scaleMin, scaleMax, (row * PricesPerRow - 0.5) * TickSize);
        }

        /// <summary>
        /// This method is called by NinjaTrader to get the lowest and highest
        /// values in the visible range so that the visible range of the
        /// indicator will be scaled properly.
        /// </summary>
        public override void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max)
        {
            // The controls and the three columns are built on first use because ChartControl is
            // needed; mainColumn, leftColumn and actionBarColumn stay null until then.
            if (!eventsAttached)
                AttachControls();
            scrollWidth = chartControl.IsHandleCreated ? vScroll.Width : 0;
            // Pixels that the tool strip covers at the top of the panel; they are added back above
            // the top row at the end.
            int stripHeight = chartControl.IsHandleCreated ? Math.Max(0, btnBar.Bottom - lastBounds.Top) : 0;
            // Rebuilds the total rows in enum order, so changes to the Show settings take effect
            // on the next layout.
            foreach (TotalType totalType in Enum.GetValues(typeof(TotalType)))
                UpdateTotal(mainColumn, totalType);
            // The left area's width is the sum of the parts switched on, but at least PriceWidth
            // while any total row needs its label; price on, volume off and histogram on with a
            // 64-pixel painter give 50 + 64 = 114.
            leftWidth = Math.Max((actionBarLeftPrice ? PriceWidth : 0) + (actionBarTickVolume ? VolumeWidth : 0) + (actionBarBidAskHistogram ? leftColumn.Width : 0), totalTypes.Count > 0 ? PriceWidth : 0);
            lastIndex = chartControl.LastBarPainted;
            // Counts the bar columns that fit in the canvas after the left area, the scroll bar
            // and the action bar; with 1000 pixels, a 114-pixel left area, a 17-pixel scroll bar,
            // no action bar and 107-pixel columns, 869 / 107 = 8, so firstIndex is lastIndex - 7.
            firstIndex = Math.Max(0, lastIndex - (chartControl.CanvasRight - chartControl.CanvasLeft - leftWidth - scrollWidth - (showActionBar ? actionBarColumn.Width + CellWidth + 4 : 0)) / BarColumnWidth + 1);
            int lowRow = int.MaxValue, highRow = int.MinValue;
            lock (tpoData)
            {
                // When the action bar is shown, the extra index past lastIndex stands for the bar
                // still forming (ActiveBar), so its rows are counted too.
                for (int i = firstIndex; i <= lastIndex + (showActionBar ? 1 : 0); i++)
                {
                    Indicators.VolumeProfile.VolumeProfileCalculator.ProfilePeriod period = i > lastIndex ? tpoData.Profile.ActiveBar : tpoData.Profile.FindPeriod(i);
                    if (period != null && period.Items.Count > 0)
                    {
                        lowRow = Math.Min(lowRow, period.FirstIndex);
                        // A period stores its rows as a list starting at FirstIndex, so its top
                        // row is FirstIndex + Count - 1.
                        highRow = Math.Max(highRow, period.FirstIndex + period.Items.Count - 1);
                    }
                }
            }
            rowCount = Math.Max(0, highRow - lowRow + 1);
            // With no rows, the host's min and max are left as they came in and the other row
            // fields keep their earlier values; Plot skips row drawing because rowCount is 0.
            if (rowCount == 0)
                return;
            int rowsHeight = (lastBounds.IsEmpty ? chartControl.PanelV : lastBounds.Height) - stripHeight;
            // A row is the font height plus 4 pixels tall; the total rows are taken off the count,
            // and at least one price row is kept.
            visibleRows = Math.Max(1, CalcVisibleRows(new Rectangle(0, 0, 0, rowsHeight), font.Height + 4) - totalTypes.Count);
            // Scroll value 0 shows the highest row at the top; larger values move the window down,
            // capped so that it never goes past the lowest row.
            topRow = highRow - Math.Min(vScroll.Value, calcScrollMax(rowCount));
            bottomRow = topRow - Math.Min(rowCount, visibleRows) + 1;
            // The range runs from the upper edge of topRow down to the lower edge of the last
            // total row, then grows at the top by the strip's share of the height so the strip
            // does not hide rows; rowsHeight 600, a 25-pixel strip and an 8.75-point range give
            // max += 8.75 * 25 / 600, about 0.36.
            max = ((topRow + 1) * PricesPerRow - 0.5) * TickSize;
            min = ((bottomRow - totalTypes.Count) * PricesPerRow - 0.5) * TickSize;
            max += (max - min) * stripHeight / rowsHeight;
        }

        public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
        {
            lastBounds = bounds;
            // Without AutoScale, the layout fields are still recomputed here; the values written
            // to scaleMin and scaleMax are then replaced by the host's min and max.
            if (!AutoScale)
                GetMinMaxValues(ChartControl, ref scaleMin, ref scaleMax);
            scaleMin = min;
            scaleMax = max;
            if (rowCount > 0)
            {
                // The scroll bar and the background are updated only when there are rows;
                // otherwise only the loading and error text can appear.
                UpdateScroll();
                graphics.FillRectangle(backBrush, bounds);
            }
            int candleWidth = isDrawCandles ? CellWidth + 2 : 0;
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            // Columns are laid out from the right edge leftwards: the action bar sits next to the
            // scroll bar, and each earlier bar steps BarColumnWidth to the left.
            int x = bounds.Right - scrollWidth - (showActionBar ? actionBarColumn.Width + CellWidth + 4 : 0);
            lock (tpoData)
            {
                // The left area uses the session found from the rightmost bar's session date, and
                // its height ends at the lowest price row so the total labels below stay clear.
                if (rowCount > 0)
                    DrawTpoVolume(graphics, new Rectangle(bounds.Left, bounds.Top, leftWidth, RowY(bottomRow) - bounds.Top), tpoData.Profile.GetSessionDate(Bars.GetTime(lastIndex)), bounds.Left + (actionBarLeftPrice ? PriceWidth : 0));
                for (int k = 0; k < totalTypes.Count && rowCount > 0; k++)
                    graphics.DrawString(totalTypes[k].ToString(), font, textBrush, bounds.Left, RowY(bottomRow - k) + 1);
                if (showActionBar && tpoData.Profile.ActiveBar != null)
                {
                    DrawCandle(graphics, tpoData.Profile.ActiveBar, x + 2);
                    // The action bar paints the forming bar with the session found for
                    // DateTime.MaxValue and highlights its largest cell, as the other bars do.
                    PaintCells(graphics, actionBarColumn, tpoData.Profile.FindSession(DateTime.MaxValue), tpoData.Profile.ActiveBar, x + CellWidth + 4, true);
                }
                for (int i = lastIndex; i >= firstIndex; i--)
                {
                    x -= BarColumnWidth;
                    Indicators.VolumeProfile.VolumeProfileCalculator.ProfilePeriod period = tpoData.Profile.FindPeriod(i);
                    ProfileSession session = tpoData.Profile.FindSession(Bars.GetTime(i));
                    if (period != null)
                    {
                        PaintCells(graphics, mainColumn, session, period, x + candleWidth, true);
                        for (int k = 0; k < totalTypes.Count; k++)
                        {
                            // Total row k sits k + 1 rows below bottomRow, between the lower edges
                            // of rows bottomRow - k and bottomRow - k - 1.
                            Rectangle cell = new Rectangle(x + candleWidth, RowY(bottomRow - k), mainColumn.Width, RowY(bottomRow - k - 1) - RowY(bottomRow - k));
                            graphics.FillRectangle(totalsBackBrush, cell);
                            graphics.DrawString(TotalText(totalTypes[k], period, session, Bars.GetTime(i)), font, textBrush, cell, center);
                        }
                    }
                    if (isDrawCandles)
                        DrawCandle(graphics, Bars.Get(i), x);
                    if (isDrawGrid)
                        graphics.DrawLine(gridPen, x - 1, bounds.Top, x - 1, bounds.Bottom);
                    // A session line is drawn at the left edge of the first bar of each new
                    // session; bar 0 never gets one.
                    if (sessionStart && i > 0 && session != tpoData.Profile.FindSession(Bars.GetTime(i - 1)))
                        DrawTpoSessionLines(graphics, bounds, x, mainColumn);
                }
            }
            // Horizontal grid lines mark each visible row edge, from the lower edge of bottomRow
            // to the upper edge of topRow, starting at the leftmost drawn column.
            if (isDrawGrid && rowCount > 0)
                for (int r = bottomRow; r <= topRow + 1; r++)
                    graphics.DrawLine(gridPen, x - 1, RowY(r), bounds.Right, RowY(r));
            // Percentage of the replay time covered so far; Math.Max keeps the division off zero
            // when fromTime equals toTime.
            if (loadingThread != null && !historyLoaded)
                graphics.DrawString("Loading history " + (100 * historyProgress / Math.Max(1, historyLength)).ToString("0") + "%", font, textBrush, bounds.Left + 2, bounds.Top + 2);
            // Drawn at the same spot as the loading text; once historyLoaded is set, only this
            // text shows.
            if (loadingErrorMessage != null)
                graphics.DrawString(loadingErrorMessage, font, textBrush, bounds.Left + 2, bounds.Top + 2);
        }

        /// <summary>
        /// Paints the period's rows that are on screen with the column, framing the largest cell
        /// (by delta for the delta views, else by volume) when highlight is set.
        /// </summary>
        private void PaintCells(Graphics graphics, FootprintPainterBase column, ProfileSession session, Indicators.VolumeProfile.VolumeProfileCalculator.ProfilePeriod period, int x, bool highlight)
        {
            TPO best = null;
            Rectangle bestCell = Rectangle.Empty;
            // Delta-based painters compare cells by the absolute difference of buy and sell
            // volume, and the others by total volume; cells of 30/10 and 5/40 score 20 and 35 by
            // delta, or 40 and 45 by volume, so the second wins either way.
            Func<TPO, int> measure = l => column is Delta || column is DeltaPCT || column is ColorVolume ? Math.Abs(l.BuyVolume - l.SellVolume) : l.ComputeTotal();
            // Only rows that are both in the period and inside the visible window are painted.
            for (int r = Math.Max(period.FirstIndex, bottomRow); r <= Math.Min(period.FirstIndex + period.Items.Count - 1, topRow); r++)
            {
                TPO level = period.Items[r - period.FirstIndex];
                // The cell's top is the row's upper edge, and its height runs down to the row's
                // lower edge.
                Rectangle cell = new Rectangle(x, RowY(r + 1), column.Width, RowY(r) - RowY(r + 1));
                // Empty levels are neither painted nor eligible for the highlight.
                if (level.ComputeTotal() == 0)
                    continue;
                column.PaintSeries(session, period, level, graphics, cell, lastBounds, cell.Height);
                // The strict comparison keeps the lowest row on ties, since rows are visited from
                // the bottom up.
                if (highlight && (best == null || measure(level) > measure(best)))
                {
                    best = level;
                    bestCell = cell;
                }
            }
            if (best != null)
                column.PaintHighlight(session, period, best, false, graphics, bestCell, lastBounds, period.BarNumber);
        }

        private void DrawCandle(Graphics graphics, IBar bar, int x)
        {
            // A bar whose close equals its open uses the up pen.
            Pen pen = bar.Close >= bar.Open ? upPen : downPen;
            int top = ChartControl.GetYByValue(lastBounds, scaleMin, scaleMax, Math.Max(bar.Open, bar.Close));
            // The wick runs through the middle of the CellWidth body, from the high to the low.
            graphics.DrawLine(pen, x + CellWidth / 2, ChartControl.GetYByValue(lastBounds, scaleMin, scaleMax, bar.High), x + CellWidth / 2, ChartControl.GetYByValue(lastBounds, scaleMin, scaleMax, bar.Low));
            // The body is at least 1 pixel tall, so a doji still shows.
            graphics.FillRectangle(pen.Brush, x, top, CellWidth, Math.Max(1, ChartControl.GetYByValue(lastBounds, scaleMin, scaleMax, Math.Min(bar.Open, bar.Close)) - top));
        }

        private string TotalText(TotalType totalType, Indicators.VolumeProfile.VolumeProfileCalculator.ProfilePeriod period, ProfileSession session, DateTime time)
        {
            switch (totalType)
            {
                // The letter comes from the 30-minute bracket since the session start, wrapping
                // around the letter string; a bar stamped 45 minutes into the session falls in
                // bracket 1 and gets the second letter.
                case TotalType.SessionLetter: return TPOChars[RoundToTick(time - session.Start) % TPOChars.Length].ToString();
                case TotalType.Ask: return period.BuyVolume.ToString();
                case TotalType.Bid: return period.SellVolume.ToString();
                case TotalType.Delta: return (period.BuyVolume - period.SellVolume).ToString();
                case TotalType.MaxDelta: return period.MaxDelta.ToString();
                case TotalType.MinDelta: return period.MinDelta.ToString();
                case TotalType.CumDelta: return period.CumDelta.ToString();
                // Computed in double, so a zero cumulative volume gives non-numeric text rather
                // than an exception.
                case TotalType.CumDeltaVolumeRatio: return ((double)period.CumDelta / period.CumVolume).ToString("0.00");
                case TotalType.Volume: return period.ComputeTotal().ToString();
                // Reached for CumVolume; the Left types never get here, because SetupTotal never
                // adds them.
                default: return period.CumVolume.ToString();
            }
        }
        private bool FilterBars(TPO e, IBar bar)
        {
            return true;
        }

        private bool RangeFilterBars(TPO e, IBar bar)
        {
            return true;
        }

        private void DrawTpoVolume3(Graphics g, int startX, int y)
        {
        }
        
        private void PlotTpoFootprint(Graphics g, DateTime time, int x, int x1)
        {
        }

        #region TPOLeft
        /// <summary>
        /// Finds the first session starting at or after time, using a cursor kept across calls: the
        /// search resumes at tpoCacheIndex when time has moved forward and restarts at 0 when it
        /// has moved back. If no session starts that late, the last session visited is returned,
        /// and with no sessions and no earlier result it returns null. With sessions for Mon, Tue
        /// and Wed, a Tuesday time returns Tuesday's session and leaves the cursor at 1.
        /// </summary>
        private ProfileSession LeftSession(DateTime time)
        {
            // A call with the same start time as the cached session reuses it without searching.
            if (cacheLeftSession == null || time != cacheLeftSession.Start)
            {
                if (cacheLeftSession == null || time < cacheLeftSession.Start)
                {
                    tpoCacheIndex = 0;
                } 
                
                while (tpoCacheIndex < tpoData.Profile.Sessions.Count)
                {
                    cacheLeftSession = tpoData.Profile.Sessions[tpoCacheIndex];

                    if (cacheLeftSession.Start >= time)
                    {
                        break;
                    }
                    tpoCacheIndex++;
                }
            }

            return cacheLeftSession;
        }

        /// <summary>
        /// Cursor state for LeftSession: the last session returned and its index in Sessions.
        /// </summary>
        private ProfileSession cacheLeftSession;
        private int tpoCacheIndex;
        #endregion

        /// <summary>
        /// The left area for the session on screen: each row's price up to vstart, then its
        /// volume, then the session's rows in the left column.
        /// </summary>
        private void DrawTpoVolume(Graphics g, Rectangle rect, DateTime time, int vstart)
        {
            ProfileSession session = LeftSession(time);
            if (session == null)
                return;
            // Price and volume labels for each session row in the visible window, drawn from the
            // row's upper edge.
            for (int r = Math.Max(session.FirstIndex, bottomRow); r <= Math.Min(session.FirstIndex + session.Items.Count - 1, topRow); r++)
                DrawTpoPrice(g, rect, rect.Left, vstart, RowY(r + 1), r, session.LevelAt(r));
            if (actionBarBidAskHistogram)
                PaintCells(g, leftColumn, session, session, vstart + (actionBarTickVolume ? VolumeWidth : 0), false);
        }

        private void DrawTpoSessionLines(Graphics g, Rectangle rect, int vstart, FootprintPainterBase column)
        {
            // Drawn two pixels left of the column's start, from the top to the bottom of the
            // panel, with the 2-pixel outline pen.
            g.DrawLine(outlinePen, vstart - 2, rect.Top, vstart - 2, rect.Bottom);
        }

        private void DrawTpoPrice(Graphics g, Rectangle rect, int x, int x1, int y, int tickIndex, TPO it)
        {
            StringFormat format = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            if (actionBarLeftPrice)
                g.DrawString((tickIndex * PricesPerRow * TickSize).ToString("0.####"), font, textBrush, new Rectangle(x, y, x1 - x - 4, RowY(tickIndex) - y), format);
            // The row volume is drawn only when it is non-zero.
            if (actionBarTickVolume && it.ComputeTotal() > 0)
                g.DrawString(it.ComputeTotal().ToString(), font, textBrush, new Rectangle(x1, y, VolumeWidth - 6, RowY(tickIndex) - y), format);
        }

        /// <summary>
        /// The shade, 0 to colorRange - 1, of a value between MIN and MAX, on a log scale with DevLogColors.
        /// </summary>
        internal int GetColor(int c, int MIN, int MAX)
        {
            // A flat or inverted range gives the strongest shade.
            if (MAX <= MIN)
                return colorRange - 1;
            // The linear scale uses the value's share of the range, and the log scale uses log(1 +
            // c - MIN) over log(1 + MAX - MIN), which compresses large values. For c = 25 in
            // 0..100 with colorRange 7, linear gives 0.25 * 6 = 1.5, which Math.Round takes to 2
            // (round to even). Log gives about 0.706 * 6 = 4.24, so shade 4.
            double f = devLogColors ? Math.Log(1 + Math.Max(0, c - MIN)) / Math.Log(1 + MAX - MIN) : (double)(c - MIN) / (MAX - MIN);
            return (int)Math.Round(Math.Max(0, Math.Min(1, f)) * (colorRange - 1));
        }

        /// <summary>
        /// The furthest the rows can scroll when value rows are to be shown.
        /// </summary>
        private int calcScrollMax(int value)
        {
            // With 41 rows and 33 visible, the window can move 8 rows.
            return Math.Max(0, value - visibleRows);
        }

        private int CalcVisibleRows(Rectangle bounds, int rowHeight)
        {
            // Integer division drops a partial row.
            return bounds.Height / rowHeight;
        }

        private bool OnMarketData(object sender, MarketDataEventArgs e)
        {
            // Bid and ask events only update the last quotes, which are passed into the calculator
            // with each later trade.
            if (e.MarketDataType == MarketDataType.Bid)
                lastBid = e.Price;
            else if (e.MarketDataType == MarketDataType.Ask)
                lastAsk = e.Price;
            else if (sender is MarketData.MarketDataLoader)
                lock (tpoData)
                {
                    tpoData.Profile.AddBar(e.Time, e.Price, (int)e.Volume, lastBid, lastAsk);
                    // Progress is measured by how far the replayed event's time has got from
                    // fromTime.
                    historyProgress = (e.Time - fromTime).Ticks;
                }
            else
                lock (tpoData)
                    tpoData.Profile.AddTradeData(checkBars(e.Price), e.Time, e.Price, (int)e.Volume, lastBid, lastAsk);
            // Turns false once Dispose sets exitLoadingStage; the result goes back to whoever
            // raised the event, including the replay loader.
            return !exitLoadingStage;
        }

        private void tmp()
        {
        }
        #endregion 
        
        #region ActionBarButtons
        /// <summary>
        /// Makes the painter for a view and names the split button after it. The width given to
        /// each painter is its column width in pixels, which feeds BarColumnWidth and the left area
        /// width. Each ValueMode has a branch, so only a value outside the enum returns null.
        /// </summary>
        private FootprintPainterBase AddActionBarButton(ValueMode valueMode, ToolStripSplitButton bar)
        {
            FootprintPainterBase column = null;
            if (bar != null)
                bar.Text = comboBoxLines[(int)valueMode];

            if (valueMode == ValueMode.BidAsk)
            {
                column = new BidAsk(this, 96);
            }
            else if (valueMode == ValueMode.BidAskLadder)
            {
                column = new BidAskLadder(this, 96);
            }
            else if (valueMode == ValueMode.ColoredVolume)
            {
                column = new ColorVolume(this, 64);
            }
            else if (valueMode == ValueMode.Delta)
            {
                column = new Delta(this, 48);
            }
            else if (valueMode == ValueMode.DeltaPCT)
            {
                column = new DeltaPCT(this, 42);
            }
            else if (valueMode == ValueMode.Histogram)
            {
                column = new Histogram(this, 64);
            }
            else if (valueMode == ValueMode.GraduatedVolume)
            {
                column = new GraduatedVolume(this, 64);
            }
            else if (valueMode == ValueMode.HighLowVolume)
            {
                column = new HighLowVolume(this, 64);
            }
            return column;
        }
        
        /// <summary>
        /// Adds the total row when its Show setting is on (the left area's types are not rows).
        /// </summary>
        private void SetupTotal(FootprintPainterBase column, TotalType totalType)
        {
            // The flags are indexed by the enum's value, so this array must follow TotalType's
            // order; its last three entries are the left area types, which never become rows.
            if (new bool[] { actionBarSessionLetter, actionBarTotalAsk, actionBarTotalBid, actionBarTotalDelta, actionBarTotalMaxDelta, actionBarTotalMinDelta, actionBarTotalComDelta, actionBarComRatio, actionBarTotalVolume, actionBarTotalComVolume, false, false, false }[(int)totalType])
                totalTypes.Add(totalType);
        }

        /// <summary>
        /// Moves the total row to the end, or drops it, as its setting now says; called for each
        /// type in TotalType's order, it keeps the rows in that order.
        /// </summary>
        private void UpdateTotal(FootprintPainterBase column, TotalType totalType)
        {
            // Removing first keeps the type from being listed twice, and it is then added again at
            // the end.
            totalTypes.Remove(totalType);
            SetupTotal(column, totalType);
        }
        #endregion
        #region Mouse click events
        internal void MouseClickChart(string mouseClickLabel, DateTime mouseClickTime, MarketDataType mouseClickAsk,
            double mouseClickPrice, int mouseClickType)
        {
        }

        internal void MouseExecutionChart(DateTime mouseClickTime, double mouseClickPrice, int mouseClickType, double buy,
            double sell, int visualMode, int highlightType, int highlightValue)
        {
        }

        internal void ProcessFocusChanged()
        {
        }
        #endregion
        #region Form events
        private void construct_ControlAdded(object sender, PaintEventArgs e)
        {
        }

        private void highlight()
        {
        }

        private void Border_full_button_Click(object sender, EventArgs e)
        {
        }

        private void Border_confirm_button_Click(object sender, EventArgs e)
        {
        }

        private void Border_cancel_button_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns the lines between daily sessions on or off.
        /// </summary>
        private void ToggleDailySessions_Click(object sender, EventArgs e)
        {
            sessionStart = !sessionStart;
            sessionButton.Checked = sessionStart;
            ChartControl.Invalidate();
        }

        /// <summary>
        /// The tool strip with the views of the left area, the bars and the action bar, the session
        /// button, and the scroll bar for the rows; and the columns of the views.
        /// </summary>
        private void AttachControls()
        {
            btnBar = new ToolStrip();
            leftValBar = new ToolStripSplitButton();
            centerValBar = new ToolStripSplitButton();
            rightValBar = new ToolStripSplitButton();
            foreach (ToolStripSplitButton bar in new ToolStripSplitButton[] { leftValBar, centerValBar, rightValBar })
            {
                // Each item carries its ValueMode in Tag, which SetBorder_Click reads back.
                for (int i = 0; i < comboBoxLines.Length; i++)
                    bar.DropDownItems.Add(new ToolStripMenuItem(comboBoxLines[i], null, SetBorder_Click) { Tag = (ValueMode)i });
                btnBar.Items.Add(bar);
            }
            // The left area starts as a histogram, the bars use DefaultViewType and the action bar
            // uses DefaultPriceActionViewType.
            leftColumn = AddActionBarButton(ValueMode.Histogram, leftValBar);
            mainColumn = AddActionBarButton(defaultValueMode, centerValBar);
            actionBarColumn = AddActionBarButton(DefaultPriceActionViewType, rightValBar);
            sessionButton = new ToolStripButton("Sessions", null, ToggleDailySessions_Click);
            btnBar.Items.Add(sessionButton);
            // Docked on the right of the chart control; its width becomes scrollWidth in the
            // layout.
            vScroll = new VScrollBar { Dock = DockStyle.Right };
            vScroll.Scroll += vScroll_Scroll;
            ChartControl.Controls.Add(btnBar);
            ChartControl.Controls.Add(vScroll);
            ChartControl.Padding = new Padding(0, 0, ChartControl.ScaleWidth, 0);
            // Set last so that GetMinMaxValues does not build the controls again.
            eventsAttached = true;
        }

        private void DetachControls()
        {
            // The handler is removed before disposal, and eventsAttached is cleared so a later
            // GetMinMaxValues would build the controls again.
            vScroll.Scroll -= vScroll_Scroll;
            ChartControl.Controls.Remove(btnBar);
            ChartControl.Controls.Remove(vScroll);
            btnBar.Dispose();
            vScroll.Dispose();
            eventsAttached = false;
        }

        /// <summary>
        /// A view picked from a split button's list becomes the view of that button's column.
        /// </summary>
        private void SetBorder_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            // A menu item's owner is the split button it was added to in AttachControls.
            ToolStripSplitButton bar = (ToolStripSplitButton)item.OwnerItem;
            FootprintPainterBase column = AddActionBarButton((ValueMode)item.Tag, bar);
            // Any button other than the left and centre ones is taken as the action bar's.
            if (bar == leftValBar)
                leftColumn = column;
            else if (bar == centerValBar)
                mainColumn = column;
            else
                actionBarColumn = column;
            // Repaints so the new view shows at once; the layout widths follow the new painter's
            // Width on the next GetMinMaxValues call.
            ChartControl.Invalidate();
        }

        private void VolumeProfile_Load(object sender, EventArgs e)
        {
        }

        private void hScrollExecution_Scroll(Object Sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the scroll bar when the rows do not fit, with a step for each row.
        /// </summary>
        private void UpdateScroll()
        {
            vScroll.LargeChange = visibleRows;
            // WinForms lets the user reach Maximum - LargeChange + 1, which here equals
            // calcScrollMax, the furthest the window can move; 41 rows with 33 visible give
            // Maximum 40 and values 0 to 8.
            vScroll.Maximum = calcScrollMax(rowCount) + visibleRows - 1;
            vScroll.Visible = rowCount > visibleRows;
        }

        private void vScroll_Scroll(Object Sender, EventArgs e)
        {
            // Only a repaint is needed, because GetMinMaxValues reads vScroll.Value when it lays
            // out the rows.
            ChartControl.Invalidate();
        }
        #endregion

        public override void Dispose()
        {
            // Makes OnMarketData return false from now on, which is what the replay loader
            // receives for any later event.
            exitLoadingStage = true;
            if (eventsAttached)
                DetachControls();
            if (Bars != null)
                Instrument.RemoveMarketDataHandler(OnMarketData);
            // The null-conditional call skips GDI objects that were never created.
            foreach (IDisposable gdiObject in new IDisposable[] { upPen, downPen, outlinePen, backBrush, textBrush, totalsBackBrush })
                gdiObject?.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// The half hour bracket, from 0, that a time since the session's start ends in.
        /// </summary>
        internal int RoundToTick(TimeSpan time)
        {
            // Subtracting one tick puts a time that lands exactly on a bracket edge into the
            // earlier bracket, and Math.Max keeps times at or before the start in bracket 0; 30
            // minutes gives 0, 30 minutes and 1 second gives 1, and 45 minutes gives 1.
            return Math.Max(0, (int)((time.Ticks - 1) / TimeSpan.FromMinutes(30).Ticks));
        }
        #endregion 
        #region Properties
        #region Properties - Overriden - Display
        /// <summary>
        /// The color properties are marked XmlIgnore, so these string twins carry them through XML
        /// as invariant strings from ColorConverter.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string BaseUpColorSerialize
        {
            get
            {
                return new ColorConverter().ConvertToInvariantString(BaseUpColor);
            }
            set
            {
                BaseUpColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string BaseDownColorSerialize
        {
            get
            {
                return new ColorConverter().ConvertToInvariantString(BaseDownColor);
            }
            set
            {
                BaseDownColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string BaseVolumeColorSerialize
        {
            get
            {
                return new ColorConverter().ConvertToInvariantString(BaseVolumeColor);
            }
            set
            {
                BaseVolumeColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string TotalsBackgroundColorSerialize
        {
            get
            {
                return new ColorConverter().ConvertToInvariantString(TotalsBackgroundColor);
            }
            set
            {
                TotalsBackgroundColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string FrameColorSerialize
        {
            get
            {
                return new ColorConverter().ConvertToInvariantString(FrameColor);
            }
            set
            {
                FrameColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
            }
        }

        /// <summary>
        /// Carries the grid pen through XML, since GridLinePen is XmlIgnore.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public NinjaTrader.Gui.Design.SerializablePen PenSerializable
        {
            get
            {
                return Gui.Design.SerializablePen.FromPen(gridPen);
            }
            set
            {
                gridPen = value.ToPen();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CandleUpColorSerialize
        {
            get
            {
                return new ColorConverter().ConvertToInvariantString(CandleUpColor);
            }
            set
            {
                CandleUpColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CandleDownColorSerialize
        {
            get
            {
                return new ColorConverter().ConvertToInvariantString(CandleDownColor);
            }
            set
            {
                CandleDownColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
            }
        }
        #endregion

        #region Properties - Category: Cells
        [Description("How many ticks will be collected togather into one row, this can be usefull in a wide range markets to collect prices into groups")]
        [Category("Cells")]
        [Gui.Design.DisplayName("Prices Per Row (Ticks)")]
        public int PricesPerRow
        {
            get { return pricesPerRow; }
            // Kept at least 1: RowY, the price labels and the calculator all scale by it, and zero
            // would put every row edge at the same price.
            set { pricesPerRow = Math.Max(1, value); }
        }

        [Gui.Design.DisplayName("Footprint - Up Color")]
        [Category("Display - Colors")]
        [XmlIgnore]
        [Description("Footprint - Up Color")]
        [Gui.Design.VisualizationOnly]
        public Color BaseUpColor { get; set; } = Color.Green;

        [Gui.Design.DisplayName("Footprint - Down Color")]
        [Category("Display - Colors")]
        [XmlIgnore]
        [Description("Footprint - Down Color")]
        [Gui.Design.VisualizationOnly]
        public Color BaseDownColor { get; set; } = Color.Red;

        [Gui.Design.DisplayName("Volume Color - Graduated & Totals")]
        [Category("Display - Colors")]
        [XmlIgnore]
        [Description("Color for graduated volume and volume barsTotalsMax")]
        [Gui.Design.VisualizationOnly]
        public Color BaseVolumeColor { get; set; } = Color.RoyalBlue;

        [Gui.Design.DisplayName("Totals Area Background Color")]
        [Category("Display - Colors")]
        [XmlIgnore]
        [Description("Totals area background color")]
        [Gui.Design.VisualizationOnly]
        public Color TotalsBackgroundColor { get; set; } = Color.WhiteSmoke;
        
        [Gui.Design.DisplayName("Cell Outline Color")]
        [Category("Display - Colors")]
        [XmlIgnore]
        [Description("Cell outline color")]
        [Gui.Design.VisualizationOnly]
        public Color FrameColor { get; set; } = Color.Gray;
        
        /// <summary>
        /// In the layout, a row is this font's height plus 4 pixels tall, so a larger font fits
        /// fewer rows.
        /// </summary>
        [Category("Display - Controls")]
        [Gui.Design.DisplayName("Font - General")]
        [XmlIgnore]
        [Description("Font for cell text")]
        [Gui.Design.VisualizationOnly]
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }
        
        /// <summary>
        /// Carries the font through XML, since the Font property is XmlIgnore.
        /// </summary>
        [Browsable(false)]
        public Gui.Design.SerializableFont FontSerializable
        {
            get { return Gui.Design.SerializableFont.FromFont(font); }
            set { font = value.ToFont(); }
        }

        [Category("Display - Controls")]
        [Gui.Design.DisplayName("Font Bid/Ask Ladder High Volume")]
        [XmlIgnore]
        [Description("Font to use for Bid/Ask ladder high volume side (Usually bold)")]
        [Gui.Design.VisualizationOnly]
        public Font FontBold
        {
            get { return boldFloatFont; }
            set { boldFloatFont = value; }
        }

        [Browsable(false)]
        public Gui.Design.SerializableFont BoldFontSerializable
        {
            get { return Gui.Design.SerializableFont.FromFont(boldFloatFont); }
            set { boldFloatFont = value.ToFont(); }
        }
        
        [Category("Display - Controls")]
        [Gui.Design.DisplayName("Plot Grid Lines")]
        [Description("Plot grid lines")]
        public bool DrawGrid
        {
            get { return isDrawGrid; }
            set { isDrawGrid = value; }
        }

        [Category("Display - Controls")]
        [Gui.Design.DisplayName("Plot Candlebars")]
        [Description("Plot Candlebars")]
        public bool DrawCandleBars
        {
            get { return isDrawCandles; }
            set { isDrawCandles = value;}
        }

        [Category("Display - Controls")]
        [Gui.Design.DisplayName("Grid Line Pen")]
        [Description("Grid Line Pen")]
        [Gui.Design.VisualizationOnly]
        [XmlIgnore()]
        [Editor(typeof(Gui.Design.PenEditor), typeof(UITypeEditor))]
        [TypeConverterAttribute(typeof(Gui.Design.PenConverter))]
        public Pen GridLinePen
        {
            get { return gridPen; }
            set { gridPen = value; }
        }

        [Category("Display - Colors")]
        [Gui.Design.DisplayName("Candle - Up Color")]
        [XmlIgnore]
        [Description("Candle Up Color")]
        [Gui.Design.VisualizationOnly]
        public Color CandleUpColor { get; set; } = Color.Green;

        [Category("Display - Colors")]
        [Gui.Design.DisplayName("Candle - Down Color")]
        [XmlIgnore]
        [Description("Candle Down Color")]
        [Gui.Design.VisualizationOnly]
        public Color CandleDownColor { get; set; } = Color.Red;

        #endregion

        #region Properties - Category: Totals
        /// <summary>
        /// Read by SetupTotal on each layout, so a change shows on the next repaint; the same holds
        /// for the other Show settings below.
        /// </summary>
        [Category("Totals")]
        [Gui.Design.DisplayName("Show Delta")]
        [Description("Show total delta")]
        public bool ShowTotalDelta
        {
            get { return actionBarTotalDelta; }
            set { actionBarTotalDelta = value; }
        }

        [Category("Totals")]
        [Gui.Design.DisplayName("Show Ask")]
        [Description("Show total ask")]
        public bool ShowTotalAsk
        {
            get { return actionBarTotalAsk; }
            set { actionBarTotalAsk = value; }
        }

        [Category("Totals")]
        [Gui.Design.DisplayName("Show Bid")]
        [Description("Show total bid")]
        public bool ShowTotalBid
        {
            get { return actionBarTotalBid; }
            set { actionBarTotalBid = value; }
        }

        [Category("Totals")]
        [Gui.Design.DisplayName("Show Volume")]
        [Description("Show total volume")]
        public bool ShowTotalVolume
        {
            get { return actionBarTotalVolume; }
            set { actionBarTotalVolume = value; }
        }

        [Category("Totals")]
        [Gui.Design.DisplayName("Show Cumulative Delta")]
        [Description("Show total cumulative Delta")]
        public bool ShowTotalComDelta
        {
            get { return actionBarTotalComDelta; }
            set { actionBarTotalComDelta = value; }
        }

        [Category("Totals")]
        [Gui.Design.DisplayName("Show Cumulative Volume")]
        [Description("Show total cumulative volume")]
        public bool ShowTotalComVolume
        {
            get { return actionBarTotalComVolume; }
            set { actionBarTotalComVolume = value; }
        }

        [Category("Totals")]
        [Gui.Design.DisplayName("Show Cumulative Delta/Volume Ratio")]
        [Description("Show cumulative Delta/Volume ratio")]
        public bool ShowTotalComRatio
        {
            get { return actionBarComRatio; }
            set { actionBarComRatio = value; }
        }

        [Category("Totals")]
        [Gui.Design.DisplayName("Show Maximum Delta")]
        [Description("Show maximum Delta")]
        public bool ShowMaxDelta
        {
            get { return actionBarTotalMaxDelta; }
            set { actionBarTotalMaxDelta = value; }
        }

        [Category("Totals")]
        [Gui.Design.DisplayName("Show Minimum Delta")]
        [Description("Show minimum Delta")]
        public bool ShowMinDelta
        {
            get { return actionBarTotalMinDelta; }
            set { actionBarTotalMinDelta = value; }
        }

        [Category("Totals")]
        [Gui.Design.DisplayName("Show Session Letter")]
        [Description("Show Session Letter")]
        public bool ShowSessionLetter
        {
            get { return actionBarSessionLetter; }
            set { actionBarSessionLetter = value; }
        }
        #endregion

        #region Properties - Category: Left Area
        /// <summary>
        /// The three left area parts add up to leftWidth in GetMinMaxValues, and each can be
        /// switched off on its own.
        /// </summary>
        [Category("Left Area")]
        [Gui.Design.DisplayName("Show Price")]
        [Description("Show price at the left side")]
        public bool ShowLeftPrice
        {
            get { return actionBarLeftPrice; }
            set { actionBarLeftPrice = value; }
        }
        
        [Category("Left Area")]
        [Gui.Design.DisplayName("Show Tick Total Volume")]
        [Description("Show left side tick (row) total volume")]
        public bool ShowTickTotalVolume
        {
            get { return actionBarTickVolume; }
            set { actionBarTickVolume = value; }
        }

        [Category("Left Area")]
        [Gui.Design.DisplayName("Show Bid/Ask Tick Histogram")]
        [Description("Show left side tick (row) bid/ask histogram")]
        public bool ShowBidAskHistogram
        {
            get { return actionBarBidAskHistogram; }
            set { actionBarBidAskHistogram = value; }
        }
        #endregion

        /// <summary>
        /// Passed to the calculator in Initialize, as are the action bar type and continuation size
        /// below.
        /// </summary>
        [Category("Cells")]
        [Gui.Design.DisplayName("Delta Calculation Type")]
        [Description("Delta Calculation Type")]
        public DeltaCalculationType DeltaCalculationType
        {
            get { return deltaCalcType; }
            set { deltaCalcType = value; }
        }
        
        /// <summary>
        /// Read by OnBarUpdate to start the replay thread on the last historical bar.
        /// </summary>
        [Category("Miscellaneous")]
        [Gui.Design.DisplayName("Load History")]
        [Description("Load Bid/Ask from recording files")]
        public bool LoadHistory
        {
            get { return loadHistory; }
            set { loadHistory = value; }
        }

        [Category("Display - Colors")]
        [Gui.Design.DisplayName("Highest Volume/Delta Cell Frame")]
        [Description("Highest volume/delta cell frame")]
        [Gui.Design.VisualizationOnly]
        [XmlIgnore()]
        [Editor(typeof(Gui.Design.PenEditor), typeof(UITypeEditor))]
        [TypeConverterAttribute(typeof(Gui.Design.PenConverter))]
        public Pen HighlightFramePen
        {
            get { return highFramePen; }
            set { highFramePen = value; }
        }

        [Browsable(false)]
        public Gui.Design.SerializablePen HighlightFramePenSerialize
        {
            get { return Gui.Design.SerializablePen.FromPen(highFramePen); }
            set { highFramePen = value.ToPen(); }
        }
        
        /// <summary>
        /// Adds a column for the forming bar on the right, and adds that bar's rows to the row
        /// range.
        /// </summary>
        [Category("Action Bar")]
        [Gui.Design.DisplayName("Show Action Bar")]
        [Description("Show Action Bar")]
        public bool ShowActionBar
        {
            get { return showActionBar; }
            set { showActionBar = value; }
        }

        [Category("Action Bar")]
        [Gui.Design.DisplayName("Action Bar Type")]
        [Description("Action Bar Type")]
        public ActionBarType PActionBarType
        {
            get { return actionBarType; }
            set { actionBarType = value; }
        }

        [Category("Action Bar")]
        [Gui.Design.DisplayName("Continuation Bar Size")]
        [Description("Continuation Bar Size")]
        public int ActionBar_ContinuationBarSize
        {
            get { return actionBarContinuationBarHeight; }
            set { actionBarContinuationBarHeight = value; }
        }

        /// <summary>
        /// Copied in Initialize and used when the centre button is first built; choosing a view
        /// from the split button changes it afterwards without touching this property.
        /// </summary>
        [Category("Display - Controls")]
        [Gui.Design.DisplayName("Footprint Default View Type")]
        [Description("Default footprint view type")]
        public ValueMode DefaultViewType { get; set; } = ValueMode.BidAsk;

        [Category("Action Bar")]
        [Gui.Design.DisplayName("Action Bar Default View Type")]
        [Description("Default view type for action bar")]
        public ValueMode DefaultPriceActionViewType { get; set; } = ValueMode.BidAsk;

        /// <summary>
        /// Switches GetColor between linear and log shading.
        /// </summary>
        [Category("Development")]
        [Gui.Design.DisplayName("Log colors scale")]
        [Description("Log colors scale")]
        public bool DevLogColors
        {
            get { return devLogColors; }
            set { devLogColors = value; }
        }

        /// <summary>
        /// Each character stands for one 30-minute bracket of a session in the SessionLetter total.
        /// </summary>
        [Category("TPO")]
        [Gui.Design.DisplayName("TPO Chars")]
        [Gui.Design.VisualizationOnly]
        [Description("TPO Chars")]
        public string TPOChars
        {
            get { return _tpoChars[0]; }
            set { _tpoChars[0] = value; }
        }
        
        #endregion

        #region Private Classes

        /// <summary>
        /// The order matters: SetupTotal's flag array is indexed by these values, and
        /// GetMinMaxValues adds rows in this order, so earlier types sit nearer the bars.
        /// </summary>
        public enum TotalType
        {
            SessionLetter,
            Ask,
            Bid,
            Delta,
            MaxDelta,
            MinDelta,
            CumDelta,
            CumDeltaVolumeRatio,
            Volume,
            CumVolume,
            LeftPrice,
            LeftVolume,
            LeftHistogram,
        }



        #region Properties - Category: Cells
        /// <summary>
        /// The order matches comboBoxLines and the menu item tags; a new value needs a name in that
        /// array and a branch in AddActionBarButton.
        /// </summary>
        public enum ValueMode
        {
            BidAsk,
            BidAskLadder,
            Delta,
            DeltaPCT,
            GraduatedVolume,
            ColoredVolume,
            HighLowVolume,
            Histogram
        }
        #endregion
        #endregion
    }
}
