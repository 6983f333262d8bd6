#region Using declarations

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using Color = System.Drawing.Color;
using Pen = System.Drawing.Pen;
using MarketAnalyzerColumn = Footprint.PainterBase.FootprintPainterBase;
using MarketAnalyzerSession = Indicators.VolumeProfile.VolumeProfileCalculator.ProfileSession;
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

        private const int CellWidth = 7;
        private const bool OutlineCells = false;
        private const bool DevLogColorsDefault = false;
        private string[] comboBoxLines;
        private string[] _tpoChars;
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
        [XmlIgnore]
        internal TpoData tpoData;
        internal Pen upPen;
        internal Pen downPen;
        internal Pen outlinePen;
        internal int paintPlotsMidUpdate;
        private bool initialized;
        private bool eventsAttached;
        private double scaleMin;
        private double scaleMax;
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
        private MarketAnalyzerColumn mainColumn;
        private MarketAnalyzerColumn actionBarColumn;
        internal List<MarketAnalyzerColumn> currentColumns;
        internal List<MarketAnalyzerColumn> bidAskColumns;
        internal List<MarketAnalyzerColumn> candleBarColumns;
        private Thread loadingThread;
        private bool exitLoadingStage;
        private bool sessionStart;
        private double historyProgress;
        private double historyLength;
        private DateTime fromTime;
        private DateTime toTime;
        private bool historyLoaded;
        private string loadingErrorMessage;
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
        private ToolStripSeparator sessionButton;
        #region Colors cache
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
            comboBoxLines = new string[] { "Bid x Ask", "Bid/Ask Ladder", "Delta", "Delta %", "Graduated Volume", "Colored Volume", "High/Low Volume", "Histogram" };
            upPen = new Pen(CandleUpColor);
            downPen = new Pen(CandleDownColor);
            backBrush = new SolidBrush(Color.White);
            tpoData = new TpoData { Profile = new Indicators.VolumeProfile.VolumeProfileCalculator(this, TickSize, PricesPerRow, Bars, Bars.SessionBegin, Bars.SessionEnd, deltaCalcType, actionBarType, actionBarContinuationBarHeight) };
            defaultValueMode = DefaultViewType;
            mainColumn = AddActionBarButton(defaultValueMode, null);
            Instrument.AddMarketDataHandler(OnMarketData);
        }
        private void CheckHighlights()
        {
        }

        protected override void OnBarUpdate()
        {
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
            get { return mainColumn.Width + (isDrawCandles ? CellWidth + 2 : 0) + 2; }
        }

        /// <summary>
        /// The y of a row's lower edge, which is the upper edge of the row below.
        /// </summary>
        private int RowY(int row, Rectangle bounds, double min, double max)
        {
            return ChartControl.GetYByValue(bounds, min, max, (row * PricesPerRow - 0.5) * TickSize);
        }

        /// <summary>
        /// This method is called by NinjaTrader to get the lowest and highest
        /// values in the visible range so that the visible range of the
        /// indicator will be scaled properly.
        /// </summary>
        public override void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max)
        {
            lastIndex = chartControl.LastBarPainted;
            firstIndex = Math.Max(0, lastIndex - (chartControl.CanvasRight - chartControl.CanvasLeft) / BarColumnWidth + 1);
            int lowRow = int.MaxValue, highRow = int.MinValue;
            lock (tpoData)
            {
                for (int i = firstIndex; i <= lastIndex; i++)
                {
                    Indicators.VolumeProfile.VolumeProfileCalculator.ProfilePeriod period = tpoData.Profile.FindPeriod(i);
                    if (period != null && period.Items.Count > 0)
                    {
                        lowRow = Math.Min(lowRow, period.FirstIndex);
                        highRow = Math.Max(highRow, period.FirstIndex + period.Items.Count - 1);
                    }
                }
            }
            if (lowRow > highRow)
                return;
            min = (lowRow * PricesPerRow - 0.5) * TickSize;
            max = ((highRow + 1) * PricesPerRow - 0.5) * TickSize;
        }

        public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
        {
            lastBounds = bounds;
            graphics.FillRectangle(backBrush, bounds);
            int candleWidth = isDrawCandles ? CellWidth + 2 : 0;
            int x = bounds.Right;
            lock (tpoData)
            {
                for (int i = lastIndex; i >= firstIndex; i--)
                {
                    x -= BarColumnWidth;
                    Indicators.VolumeProfile.VolumeProfileCalculator.ProfilePeriod period = tpoData.Profile.FindPeriod(i);
                    if (period != null)
                    {
                        MarketAnalyzerSession session = tpoData.Profile.FindSession(period.StartTime);
                        TPO best = null;
                        Rectangle bestCell = Rectangle.Empty;
                        Func<TPO, int> measure = l => defaultValueMode == ValueMode.Delta || defaultValueMode == ValueMode.DeltaPCT || defaultValueMode == ValueMode.ColoredVolume ? Math.Abs(l.BuyVolume - l.SellVolume) : l.ComputeTotal();
                        for (int r = period.FirstIndex; r < period.FirstIndex + period.Items.Count; r++)
                        {
                            TPO level = period.Items[r - period.FirstIndex];
                            int top = RowY(r + 1, bounds, min, max);
                            Rectangle cell = new Rectangle(x + candleWidth, top, mainColumn.Width, RowY(r, bounds, min, max) - top);
                            if (level.ComputeTotal() == 0)
                                continue;
                            mainColumn.PaintSeries(session, period, level, graphics, cell, bounds, cell.Height);
                            if (best == null || measure(level) > measure(best))
                            {
                                best = level;
                                bestCell = cell;
                            }
                        }
                        if (best != null)
                            mainColumn.PaintHighlight(session, period, best, false, graphics, bestCell, bounds, i);
                    }
                    if (isDrawCandles)
                    {
                        IBar bar = Bars.Get(i);
                        Pen pen = bar.Close >= bar.Open ? upPen : downPen;
                        int top = ChartControl.GetYByValue(bounds, min, max, Math.Max(bar.Open, bar.Close));
                        graphics.DrawLine(pen, x + CellWidth / 2, ChartControl.GetYByValue(bounds, min, max, bar.High), x + CellWidth / 2, ChartControl.GetYByValue(bounds, min, max, bar.Low));
                        graphics.FillRectangle(pen.Brush, x, top, CellWidth, Math.Max(1, ChartControl.GetYByValue(bounds, min, max, Math.Min(bar.Open, bar.Close)) - top));
                    }
                    if (isDrawGrid)
                        graphics.DrawLine(gridPen, x - 1, bounds.Top, x - 1, bounds.Bottom);
                }
            }
            if (isDrawGrid)
                for (int r = (int)Math.Round((min / TickSize + 0.5) / PricesPerRow); r <= (int)Math.Round((max / TickSize + 0.5) / PricesPerRow); r++)
                    graphics.DrawLine(gridPen, x - 1, RowY(r, bounds, min, max), bounds.Right, RowY(r, bounds, min, max));
        }
        private bool FIlterBars(TPO e, IBar bar)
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
        private MarketAnalyzerSession LeftSession(DateTime time)
        {
            if (cacheLeftSession == null || time != cacheLeftSession.Start)
            {
                if (cacheLeftSession == null || time < cacheLeftSession.Start)
                {
                    tpoCacheIndex = 0;
                } 
                
                while (tpoCacheIndex < tpoData.Profile.Sessions.Count)
                {
                    cacheLeftSession = tpoData.Profile.Sessions[tpoCacheIndex] as MarketAnalyzerSession;

                    if (cacheLeftSession.Start >= time)
                    {
                        break;
                    }
                    tpoCacheIndex++;
                }
            }

            return cacheLeftSession;
        }

        private MarketAnalyzerSession cacheLeftSession;
        private int tpoCacheIndex;
        #endregion

        private void DrawTpoVolume(Graphics g, Rectangle rect, DateTime time, int vstart)
        {}

        private void DrawTpoSessionLines(Graphics g, Rectangle rect, int vstart, MarketAnalyzerColumn column)
        {}

        private void DrawTpoPrice(Graphics g, Rectangle rect, int x, int x1, int y, int tickIndex, TPO it)
        {
        }

        /// <summary>
        /// The shade, 0 to colorRange - 1, of a value between MIN and MAX, on a log scale with DevLogColors.
        /// </summary>
        internal int GetColor(int c, int MIN, int MAX)
        {
            if (MAX <= MIN)
                return colorRange - 1;
            double f = devLogColors ? Math.Log(1 + Math.Max(0, c - MIN)) / Math.Log(1 + MAX - MIN) : (double)(c - MIN) / (MAX - MIN);
            return (int)Math.Round(Math.Max(0, Math.Min(1, f)) * (colorRange - 1));
        }

        private int calcScrollMax(int value)
        {
            return default(int);
        }

        private int CalcVisibleRows(Rectangle bounds, int rowHeight)
        {
            return 0;
        }

        private bool OnMarketData(object sender, MarketDataEventArgs e)
        {
            if (e.MarketDataType == MarketDataType.Bid)
                lastBid = e.Price;
            else if (e.MarketDataType == MarketDataType.Ask)
                lastAsk = e.Price;
            else
                lock (tpoData)
                    tpoData.Profile.AddTradeData(checkBars(e.Price), e.Time, e.Price, (int)e.Volume, lastBid, lastAsk);
            return true;
        }

        private void tmp()
        {
        }
        #endregion 
        
        #region ActionBarButtons
        private MarketAnalyzerColumn AddActionBarButton(ValueMode valueMode, ToolStripSplitButton bar)
        {
            MarketAnalyzerColumn button = null;
            if (bar != null)
                bar.Text = comboBoxLines[(int)valueMode];

            if (valueMode == ValueMode.BidAsk)
            {
                button = new BidAsk(this, 96);
            }
            else if (valueMode == ValueMode.BidAskLadder)
            {
                button = new BidAskLadder(this, 96);
            }
            else if (valueMode == ValueMode.ColoredVolume)
            {
                button = new ColorVolume(this, 64);
            }
            else if (valueMode == ValueMode.Delta)
            {
                button = new Delta(this, 48);
            }
            else if (valueMode == ValueMode.DeltaPCT)
            {
                button = new DeltaPCT(this, 42);
            }
            else if (valueMode == ValueMode.Histogram)
            {
                button = new Histogram(this, 64);
            }
            else if (valueMode == ValueMode.GraduatedVolume)
            {
                button = new GraduatedVolume(this, 64);
            }
            else if (valueMode == ValueMode.HighLowVolume)
            {
                button = new HighLowVolume(this, 64);
            }
            return button;
        }
        
        private void SetupTotal(MarketAnalyzerColumn column, TotalType totalType)
        {
        }

        private void UpdateTotal(MarketAnalyzerColumn column, TotalType totalType)
        {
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

        private void ToggleDailySessions_Click(object sender, EventArgs e)
        {
        }

        private void AttachControls()
        {
        }

        private void DetachControls()
        {
        }

        private void SetBorder_Click(object sender, EventArgs e)
        {
        }

        private void VolumeProfile_Load(object sender, EventArgs e)
        {
        }

        private void hScrollExecution_Scroll(Object Sender, EventArgs e)
        {
        }

        private void UpdateScroll()
        {
        }

        private void hScrollData_Scroll(Object Sender, EventArgs e)
        {
        }
        #endregion

        public override void Dispose()
        {

        }

        internal int RoundToTick(TimeSpan time)
        {
            return default(int);
        }
        #endregion 
        #region Properties
        #region Properties - Overriden - Display
        [System.ComponentModel.Browsable(false)]
        public string BaseUpColorSerialize
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string BaseDownColorSerialize
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string BaseVolumeColorSerialize
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string TotalsBackgroundColorSerialize
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string FrameColorSerialize
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        [System.ComponentModel.Browsable(false)]
        public NinjaTrader.Gui.Design.SerializablePen PenSerializable
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CandleUpColorSerialize
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CandleDownColorSerialize
        {
            get
            {
                return "";
            }
            set
            {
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

        [Category("Cells")]
        [Gui.Design.DisplayName("Delta Calculation Type")]
        [Description("Delta Calculation Type")]
        public DeltaCalculationType DeltaCalculationType
        {
            get { return deltaCalcType; }
            set { deltaCalcType = value; }
        }
        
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

        [Category("Display - Controls")]
        [Gui.Design.DisplayName("Footprint Default View Type")]
        [Description("Default footprint view type")]
        public ValueMode DefaultViewType { get; set; } = ValueMode.BidAsk;

        [Category("Action Bar")]
        [Gui.Design.DisplayName("Action Bar Default View Type")]
        [Description("Default view type for action bar")]
        public ValueMode DefaultPriceActionViewType { get; set; } = ValueMode.BidAsk;

        [Category("Development")]
        [Gui.Design.DisplayName("Log colors scale")]
        [Description("Log colors scale")]
        public bool DevLogColors
        {
            get { return devLogColors; }
            set { devLogColors = value; }
        }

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
