/*
 * Keeps a registry of chart drawing objects (lines, fills, text, shapes and bar markers) keyed by
 * tag, turns "bars ago" positions into absolute bar indexes through an IBarInfo, and drives
 * scaling and painting. Each Add method builds an object with converted bar indexes and hands it
 * to Register, which sets its owner, drops any earlier object with the same tag and appends it to
 * the draw list. GetMinMaxValues and DrawPlots both first renumber stacked markers, so marker
 * positions are current before the scale is widened or anything is painted. Render stores the
 * panel bounds and value range on each object, and Refresh then converts its bar index and price
 * into cached pixel X and Y through the chart control. Objects are scaled and drawn in the order
 * they were registered.
 */
#region Using declarations
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
    /// <summary>
    /// This class manages all plotting objects that can be added by indicators,
    /// and consists of drawing functionality and housekeeping logic.
    /// </summary>
	public partial class PlotObjects
	{
		/// <summary>
		/// Source of bar numbers: LastBar is the newest bar and GetBarIndex maps a bars-ago count
		/// to an absolute index; GetBarOffset uses both.
		/// </summary>
		internal interface IBarInfo
		{
			int	LastBar { get; }
			
			int	GetBarIndex(int barsAgo);
		}
		
		#region Variables
		
		/// <summary>
		/// One entry per tag; Register and Remove keep it in step with allPlots, so a tag is never
		/// held twice.
		/// </summary>
		internal Dictionary<string, PlotObject>		PlotsByTag;
		private List<PlotObject>			pendingPlots;
		private bool					initialized;
		internal IBarInfo				barInfo;
		private int					currentBar;
		private bool					attached;
		internal int					barsLookback;
		internal IEnumerator<string>			tagEnumerator;
		/// <summary>
		/// Draw and scale order; re-registering a tag removes the old object and appends the new
		/// one at the end.
		/// </summary>
		internal List<PlotObject>			allPlots;
		internal Dictionary<long, PlotObject>		plotsByBar;
		/// <summary>
		/// Rebuilt on each AdjustMarkers call; key is bar index * 2 plus 1 for above markers, value
		/// is how many markers that side of that bar has so far.
		/// </summary>
		internal Dictionary<long, long>			barIndexMap;
		internal NinjaTrader.Gui.Chart.ChartControl	chart;
		
		#endregion
		
		#region Constructor + Destructor

        /// <summary>
        /// Reset must run first so the collections exist; Attach then wraps the indicator as the
        /// bar source.
        /// </summary>
        internal PlotObjects(Indicator ind, NinjaTrader.Gui.Chart.ChartControl chartControl)
        {
			Reset();
			Attach(ind, chartControl);
		}
		
		/// <summary>
		/// Same as the indicator form, but the caller supplies the bar source directly.
		/// </summary>
		internal PlotObjects(IBarInfo barInfo, NinjaTrader.Gui.Chart.ChartControl chartControl)
		{
			Reset();
			this.barInfo = barInfo;
			chart = chartControl;
		}
		
		#endregion
		
		#region Public Properties
		
		internal bool	IsEnabled
		{
			get { return true; }
			set { }
		}
		
		public	int	CurrentBar
		{
			get { return	currentBar; }
		}
		
		#endregion
		
		#region Global methods
		
		/// <summary>
		/// currentBar feeds the tags that AddMarker, AddBelowMarker and RemoveEntry build.
		/// </summary>
		internal void	UpdateBar(int bar)
		{
			currentBar = bar;
		}
		
		#endregion
		
		#region Plot objects
		
		internal void	Attach(Indicator indicator, NinjaTrader.Gui.Chart.ChartControl chartControl)
		{
			barInfo = new IndicatorBarInfo(indicator);
			chart = chartControl;
		}
		
		/// <summary>
		/// Replaces both collections, which drops every registered plot at once.
		/// </summary>
		internal void	Reset()
		{
			PlotsByTag = new Dictionary<string, PlotObject>();
			allPlots = new List<PlotObject>();
		}
		
		/// <summary>
		/// An unknown tag is a no-op.
		/// </summary>
		internal void	RemoveByTag(string tag)
		{
			PlotObject plot;
			if (PlotsByTag.TryGetValue(tag, out plot))
				Remove(plot);
		}
		
		/// <summary>
		/// Throws KeyNotFoundException for an unknown tag; callers unsure of the tag should go
		/// through PlotsByTag.TryGetValue instead.
		/// </summary>
		internal PlotObject GetPlot(string tag)
		{
			return PlotsByTag[tag];
		}

        /// <summary>
        /// Also refreshes currentBar as a side effect. With an indicator at bar 100, barsAgo 3
        /// gives index 97.
        /// </summary>
        internal int GetBarOffset(int barsAgo)
        {
            UpdateBar(barInfo.LastBar);
            return barInfo.GetBarIndex(barsAgo);
        }

        /// <summary>
        /// Solid, one pixel wide.
        /// </summary>
        internal DashedLinePlot AddLine(string tag, int startBarsAgo, double startY, int endBarsAgo, double endY, Color color)
        {
            return AddStyledLine(tag, startBarsAgo, startY, endBarsAgo, endY, color, DashStyle.Solid, 1);
        }
		
		/// <summary>
		/// Each end is converted on its own: at bar 50, startBarsAgo 5 and endBarsAgo 0 give
		/// indexes 45 and 50.
		/// </summary>
		internal DashedLinePlot AddStyledLine(string tag, int startBarsAgo, double startY, int endBarsAgo, double endY, Color color, DashStyle dashStyle, double width)
		{
		    DashedLinePlot plot = new DashedLinePlot(tag, GetBarOffset(startBarsAgo), startY, GetBarOffset(endBarsAgo), endY, color, dashStyle, width);
		    Register(plot);
		    return plot;
		}

        /// <summary>
        /// No border: Color.Empty and width 0.
        /// </summary>
        internal FillPlot AddFill(string tag, int startBarsAgo, double startY, int endBarsAgo, double endY, Color color)
        {
            return AddBorderedFill(tag, startBarsAgo, startY, endBarsAgo, endY, color, Color.Empty, 0);
        }

        /// <summary>
        /// The border colour becomes the stroke colour of the base class; the fill colour is kept
        /// separately.
        /// </summary>
        internal FillPlot AddBorderedFill(string tag, int startBarsAgo, double startY, int endBarsAgo, double endY, Color color, Color borderColor, int borderWidth)
        {
            FillPlot plot = new FillPlot(tag, GetBarOffset(startBarsAgo), startY, GetBarOffset(endBarsAgo), endY, color, borderColor, borderWidth);
            Register(plot);
            return plot;
        }

        /// <summary>
        /// A new 8-point font is created on each call and held by the plot.
        /// </summary>
        internal TextPlotObject AddText(string tag, string text, int barsAgo, double y, Color color)
        {
            return AddStyledText(tag, text, barsAgo, y, color, new Font("Arial", 8f), StringAlignment.Center, Color.Empty, Color.Empty, 0);
        }
		
		internal TextPlotObject AddStyledText(string tag, string text, int barsAgo, double y, Color color, 
							Font font, StringAlignment alignment, Color outlineColor, Color areaColor, int opacity)
		{
		    TextPlotObject plot = new TextPlotObject(tag, text, font, alignment, GetBarOffset(barsAgo), y, color, outlineColor, areaColor, opacity);
		    Register(plot);
		    return plot;
		}
		
		internal AlignedTextPlot AddAlignedText(string tag, string text, int barsAgo, double y, Color color, 
		                                  Font font, StringAlignment alignment, StringAlignment horizontalAlignment, StringAlignment verticalAlignment, Color outlineColor, Color areaColor, int opacity)
		{
		    AlignedTextPlot plot = new AlignedTextPlot(tag, text, font, alignment, GetBarOffset(barsAgo), y, color, outlineColor, areaColor, opacity);
			plot.HorizontalAlignment = horizontalAlignment;
			plot.VerticalAlignment = verticalAlignment;
			plot.Alignment = alignment;
		    Register(plot);
		    return plot;
		}
		
		/// <summary>
		/// Single-point shapes all share ShapePlotObject's position handling and differ only in
		/// their class.
		/// </summary>
		internal ShapePlotObject AddColorPlot(string tag, int barsAgo, double y, Color color)
		{
		    ColorPlot plot = new ColorPlot(tag, GetBarOffset(barsAgo), y, color);
		    Register(plot);
		    return plot;
		}
		
		internal ShapePlotObject AddDotPlot(string tag, int barsAgo, double y, Color color)
		{
		    DotPlot plot = new DotPlot(tag, GetBarOffset(barsAgo), y, color);
		    Register(plot);
		    return plot;
		}
		
		internal LinePlot AddLinePlot(string tag, int barsAgo, double y, Color color)
		{
		    LinePlot plot = new LinePlot(tag, GetBarOffset(barsAgo), y, color);
		    Register(plot);
		    return plot;
		}
		
		internal ShapePlotObject AddHighlight(string tag, int barsAgo, double y, Color color, string label, bool active)
		{
		    ShapePlotObject plot = new HighlightPlot(tag, GetBarOffset(barsAgo), y, color, label, active);
		    Register(plot);
		    return plot;
		}
		
		/// <summary>
		/// The tag joins a fixed prefix, currentBar and a one-character suffix chosen by flag, so
		/// each bar keeps at most one such marker per flag value and a repeat replaces it.
		/// currentBar is read here before GetBarOffset updates it, so it holds the bar from the
		/// previous conversion.
		/// </summary>
		internal MarkerPlot AddMarker(string text, int barsAgo, double y, bool flag, double value1, double value2)
		{
			return AddAboveMarker(NativeLoader.DecodeBase64Unicode("RQBOAFQAUgBZADoA") + currentBar.ToString() + (flag ? NativeLoader.DecodeBase64Unicode("TAA=") : NativeLoader.DecodeBase64Unicode("UwA=")), text, barsAgo, y, flag, value1, value2);
		}
		
		/// <summary>
		/// flag picks value2 as the marker's Value, otherwise value1; AddBelowMarkerAt picks the
		/// other way round.
		/// </summary>
		internal MarkerPlot AddAboveMarker(string tag, string text, int barsAgo, double y, bool flag, double value1, double value2)
		{
		    MarkerPlot plot = new AboveMarker(tag, text, GetBarOffset(barsAgo), flag ? value2 : value1, y, flag);
		    Register(plot);
		    return plot;
		}

        /// <summary>
        /// FindAll returns a separate list, so removing while looping is allowed. The length test
        /// needs exactly one character after the prefix and bar number: for bar 12 it keeps bar
        /// 123's tags out, which are one character longer.
        /// </summary>
        public void RemoveEntry()
        {
            string prefix = NativeLoader.DecodeBase64Unicode("RQBOAFQAUgBZADoA") + currentBar.ToString();
            foreach (PlotObject plot in allPlots.FindAll(p => p.Tag.Length == prefix.Length + 1 && p.Tag.StartsWith(prefix)))
                Remove(plot);
        }

        /// <summary>
        /// No flag suffix here, so each bar keeps one below marker whatever the flag.
        /// </summary>
        internal MarkerPlot AddBelowMarker(string text, int barsAgo, double y, bool flag, double value1, double value2)
        {
            return AddBelowMarkerAt(NativeLoader.DecodeBase64Unicode("RQBYAEkAVAA6AA==") + currentBar.ToString(), text, barsAgo, y, flag, value1, value2);
        }
		
		/// <summary>
		/// flag picks value1 as Value, otherwise value2.
		/// </summary>
		internal MarkerPlot AddBelowMarkerAt(string tag, string text, int barsAgo, double y, bool flag, double value1, double value2)
		{
		    MarkerPlot plot = new BelowMarker(tag, text, GetBarOffset(barsAgo), flag ? value1 : value2, y, flag);
		    Register(plot);
		    return plot;
		}

        /// <summary>
        /// Removes by the object's tag from the dictionary and by reference from the list.
        /// </summary>
        internal void Remove(PlotObject plot)
        {
            PlotsByTag.Remove(plot.Tag);
            allPlots.Remove(plot);
        }

        /// <summary>
        /// Owner is set first because GetXPos, Visible and marker sizing all read Owner.chart.
        /// RemoveByTag runs before insertion so an older object with this tag also leaves allPlots
        /// and stops being drawn.
        /// </summary>
        internal void Register(PlotObject plot)
        {
            plot.Owner = this;
            RemoveByTag(plot.Tag);
            PlotsByTag[plot.Tag] = plot;
            allPlots.Add(plot);
        }

        private int GetLookbackStart()
        {
            return 0;
        }

        /// <summary>
        /// Stacks the markers of one side of a bar: each gets its place counted from the bar out.
        /// </summary>
        public void AdjustMarkers()
        {
            barIndexMap = new Dictionary<long, long>();
            foreach (PlotObject plot in allPlots)
            {
                MarkerPlot marker = plot as MarkerPlot;
                if (marker == null)
                    continue;
                // Bar 40 gives key 81 for above markers and 80 for below markers, so the two sides
                // stack independently.
                long key = marker.StartBars * 2L + (marker is AboveMarker ? 1 : 0);
                long count;
                // A missing key leaves count at 0, so the first marker on a side gets position 0.
                barIndexMap.TryGetValue(key, out count);
                marker.Position = (int)count;
                barIndexMap[key] = count + 1;
            }
        }
		
		#endregion

        #region Plot + max / min values
		
		/// <summary>
		/// Marker positions must be current before markers compute how much extra room they need;
		/// min and max are only ever widened.
		/// </summary>
		public void	GetMinMaxValues(NinjaTrader.Gui.Chart.ChartControl chartControl, ref double min, ref double max)
		{
			AdjustMarkers();
			foreach (PlotObject plot in allPlots)
				plot.GetMinMaxValues(chartControl, ref min, ref max);
		}
		
		/// <summary>
		/// Markers are renumbered again here, since plots may have been added or removed since
		/// scaling.
		/// </summary>
		internal void	DrawPlots(Graphics graphics, Rectangle bounds, double min, double max)
		{
			AdjustMarkers();
			foreach (PlotObject plot in allPlots)
				plot.Render(graphics, bounds, min, max);
		}

		#endregion
		
		#region Plot objects
		
        /// <summary>
        /// A base plot object
        /// </summary>
		public abstract class PlotObject
		{
			#region Variables
		
		    /// <summary>
		    /// Tag is the registry key; StartBars is an absolute bar index, not bars ago.
		    /// </summary>
		    internal string		Tag;
			internal int		StartBars;
			internal double		StartY;
			internal Color		PlotColor;
			internal bool		IsEnabled;
			internal Rectangle	Bounds;
			internal double		MinValue;
			internal double		MaxValue;
			/// <summary>
			/// Cleared by each Render and set again by Refresh once Y is computed; Draw methods
			/// call Refresh while it is false.
			/// </summary>
			internal bool		IsScaled;
			internal	PlotObjects	Owner;
            internal bool		IsSelected;
            internal bool		IsHovered;
			/// <summary>
			/// Cached pixel position from the latest Refresh.
			/// </summary>
			internal int		X;
			internal int		Y;
			#endregion
			
			#region Constructor + Destructor
			
			internal	PlotObject(string tag, int startBars, double startY, Color color)
			{
				Tag = tag;
				StartBars = startBars;
				StartY = startY;
				PlotColor = color;
			}
			
			#endregion
			
			internal abstract void	Draw(Graphics graphics);
			
			#region Plot + max / min
			
			/// <summary>
			/// Only objects whose start bar lies in the painted range widen the scale.
			/// </summary>
			public virtual void	GetMinMaxValues(NinjaTrader.Gui.Chart.ChartControl chartControl, ref double min, ref double max)
			{
				if (!Visible)
					return;
				min = Math.Min(min, StartY);
				max = Math.Max(max, StartY);
			}
			
			#region Refresh
			
			/// <summary>
			/// While IsSelected is set X keeps its old value, and while IsHovered is set Y does.
			/// </summary>
			internal void	Refresh()
			{
                if (!IsSelected)
                {
                    X = GetXPos(StartBars);
                    IsEnabled = true;
                }

                if (!IsHovered)
                {
                    Y = GetYPos(StartY);
                    IsScaled = true;
                }
			}
			
			#endregion

			/// <summary>
			/// Bounds and range must be stored before Prepare and Draw, because GetYPos reads them;
			/// clearing IsScaled makes Draw recompute pixels for the new scale.
			/// </summary>
			internal void	Render(Graphics graphics, Rectangle bounds, double min, double max)
			{
				Bounds = bounds;
				MinValue = min;
				MaxValue = max;
				IsScaled = false;
				Prepare();
				Draw(graphics);
			}
			
			internal virtual void	Prepare()
			{
			}
			
			#endregion
			
		    #region GetY / GetX
		    
		    /// <summary>
		    /// Maps a price to a pixel row using the bounds and range stored by Render.
		    /// </summary>
		    protected int	GetYPos(double price)
		    {
		        return NinjaTrader.Gui.Chart.ChartControl.GetYByValue(Bounds, MinValue, MaxValue, price);
		    }
		    
		    /// <summary>
		    /// Needs Owner to be set, which Register does.
		    /// </summary>
		    protected int GetXPos(int barNo)
		    {
				return Owner.chart.GetXByBarIdx(barNo);
		    }
			
			internal int	ToPixelX(int bar)
			{
			   return 0;
			}
			
			#endregion

            #region Properties

            internal int	StartOffset
			{
			    get { return 0; }
		  	}
			
			/// <summary>
			/// Counted in bars from the first painted bar, e.g. StartBars 120 with first painted
			/// bar 100 gives 20.
			/// </summary>
			internal int	Height
			{
			    get { return  StartBars - Owner.chart.FirstBarPainted; }
			}
			
			/// <summary>
			/// Both ends of the painted bar range are inclusive.
			/// </summary>
			internal bool	Visible
			{
			    get { return StartBars >= Owner.chart.FirstBarPainted && StartBars <= Owner.chart.LastBarPainted; }
			    set { }
			}
			
			#endregion
		}

        /// <summary>
        /// Reads the indicator's CurrentBar afresh on each call, so it follows the indicator as
        /// bars arrive.
        /// </summary>
        internal class IndicatorBarInfo : IBarInfo
		{
		    internal Indicator	SourceIndicator;

		    #region Constructor + Destructor

		    internal	IndicatorBarInfo(Indicator ind)
		    {
		        SourceIndicator	= ind;
		    }

		    #endregion

		    #region Properties

		    public	int	LastBar
		    {
		        get { return SourceIndicator.CurrentBar; }
		    }

		    /// <summary>
		    /// At CurrentBar 200, barsAgo 0 gives 200 and barsAgo 10 gives 190.
		    /// </summary>
		    public	int	GetBarIndex(int barsAgo)
		    {
		        return LastBar - barsAgo;
		    }

		    #endregion
		}

		internal abstract partial class FilledPlotObject : StrokePlotObject
		{
			internal	Color		FillColor;
			internal	int		Thickness;
			internal	SolidBrush	Brush;

			/// <summary>
			/// The fill colour is kept in FillColor while the border colour goes to the base class
			/// as the stroke colour; Thickness mirrors the border width.
			/// </summary>
			internal FilledPlotObject(string tag, int startBars, double startY, int endBars, double endY, Color color, Color borderColor, int borderWidth) : base(tag, startBars, startY, endBars, endY, borderColor, DashStyle.Solid, borderWidth)
			{
				FillColor = color;
				Thickness = borderWidth;
			}

			internal override void	Prepare()
			{
			}
		}
		
		/// <summary>
		/// A text plot object
		/// </summary>
		internal partial class TextPlotObject : FilledPlotObject
		{
		    internal	string		Text;
		    internal	Font		TextFont;
		    internal	Color		TextColor;
		    internal	StringFormat	Format;
			internal	int		OffsetX;
		    internal	int		OffsetY;
		    internal	SolidBrush	TextBrush;
			internal	StringAlignment		Alignment;

			/// <summary>
			/// Start and end are the same point. The border is one pixel only when an outline
			/// colour is given; the area colour becomes the fill, and opacity is kept in Alpha.
			/// </summary>
			internal TextPlotObject(string tag, string text, Font font, StringAlignment alignment, int startBars, double y, Color color, Color outlineColor, Color areaColor, int opacity) : base(tag, startBars, y, startBars, y, areaColor, outlineColor, outlineColor.IsEmpty ? 0 : 1)
			{
				Text = text;
				TextFont = font;
				Alignment = alignment;
				TextColor = color;
				Alpha = opacity;
			}

			private int	MinimumOffset()
			{
			    return Math.Min(StartBars, OffsetX);
			}

			internal override void	Prepare()
			{
			}

			/// <summary>
			/// Aligns the text on its bar as Alignment says; a pixel offset up puts the text's
			/// bottom there, one down its top, none its middle.
			/// </summary>
			internal override void	Draw(Graphics graphics)
			{
				if (!IsScaled)
				    Refresh();
				SizeF size = graphics.MeasureString(Text, TextFont);
				// For text 40 pixels wide at X 100, Center starts it at 80, Far at 60 and Near at
				// 100.
				float x = X - (Alignment == StringAlignment.Center ? size.Width / 2 : Alignment == StringAlignment.Far ? size.Width : 0);
				// With OffsetY -5 the text's bottom sits 5 pixels above Y; with 0 it is centred on
				// Y. The brush is disposed after each draw.
				using (TextBrush = new SolidBrush(TextColor))
					graphics.DrawString(Text, TextFont, TextBrush, x, Y + OffsetY - (OffsetY < 0 ? size.Height : OffsetY > 0 ? 0 : size.Height / 2));
			}
		}
		
		internal partial class AlignedTextPlot : TextPlotObject
		{
			internal	StringAlignment	HorizontalAlignment;
			internal	StringAlignment	VerticalAlignment;
			internal	new float	Spacing;

			internal AlignedTextPlot(string tag, string text, Font font, StringAlignment alignment, int startBars, double y, Color color, Color outlineColor, Color areaColor, int opacity) : base(tag, text, font, alignment, startBars, y, color, outlineColor, areaColor, opacity)
			{
			}

			internal new int	OffsetX
			{
			    get { return 0; }
			}

			internal new int	OffsetY
			{
			    get { return 0; }
			}

			private int	MinimumOffset()
			{
			    return 0;
			}

			internal override void	Draw(Graphics graphics)
			{
			}
		}
		
		/// <summary>
		/// Base class for plot objects with multiple points, i.e. lines etc.
		/// </summary>
		internal abstract partial class StrokePlotObject : PlotObject
		{
			internal	DashStyle	Dash;
		    internal	float		StrokeWidth;
		    internal	Pen		StrokePen;
			internal	int		Alpha;
			internal	double		Scale;
			internal	int		Segments;
			internal	int		EndBars;
			internal	double		EndY;

			/// <summary>
			/// The start point goes to the base class; the end bar and price are kept here.
			/// </summary>
			internal StrokePlotObject(string tag, int startBars, double startY, int endBars, double endY, Color color, DashStyle dash, float width) : base(tag, startBars, startY, color)
			{
				EndBars = endBars;
				EndY = endY;
				Dash = dash;
				StrokeWidth = width;
			}

			internal override void	Prepare()
			{
				if (!IsHovered)
				    Scale = MaxValue * -1;
			}
			
			/// <summary>
			/// The end point widens the scale only when its own bar is painted, whether or not the
			/// start bar is.
			/// </summary>
			public override void	GetMinMaxValues(NinjaTrader.Gui.Chart.ChartControl chartControl, ref double min, ref double max)
			{
			    base.GetMinMaxValues(chartControl, ref min, ref max);
			    if (EndBars < chartControl.FirstBarPainted || EndBars > chartControl.LastBarPainted)
			        return;
			    min = Math.Min(min, EndY);
			    max = Math.Max(max, EndY);
			}

			#region Properties
			
			internal int	Spacing
			{
			    get { return	StartBars; }
			}
			
			internal int	Padding
			{
			   get { return Segments - Owner.chart.FirstBarPainted; }
			}
			
			#endregion
		}
		
		internal partial class FillPlot : FilledPlotObject
		{
			internal FillPlot(string tag, int startBars, double startY, int endBars, double endY, Color color, Color borderColor, int borderWidth) : base(tag, startBars, startY, endBars, endY, color, borderColor, borderWidth)
			{
			}

			internal override void	Draw(Graphics graphics)
			{
			    if (!this.IsScaled)
			        this.Refresh();
			}
		}
		
		/// <summary>
		/// This is used for drawing lines
		/// </summary>
		internal partial class DashedLinePlot : StrokePlotObject
		{
			/// <summary>
			/// The width arrives as double and is narrowed to float for the pen.
			/// </summary>
			internal DashedLinePlot(string tag, int startBars, double startY, int endBars, double endY, Color color, DashStyle dashStyle, double width) : base(tag, startBars, startY, endBars, endY, color, dashStyle, (float)width)
			{
			}

			/// <summary>
			/// The start uses the cached X and Y, while the end is converted freshly on each draw;
			/// the pen is disposed after the line is drawn.
			/// </summary>
			internal override void	Draw(Graphics graphics)
			{
			    if (!this.IsScaled)
			        this.Refresh();
			    using (StrokePen = new Pen(PlotColor, StrokeWidth) { DashStyle = Dash })
			        graphics.DrawLine(StrokePen, X, Y, GetXPos(EndBars), GetYPos(EndY));
			}
		}

        internal partial class ColorBandPlot : PlotObject
        {
            internal string Label;
            internal Color UpperColor;
            internal Color LowerColor;
            internal string Caption;

            internal ColorBandPlot(string tag, int startBars, double y, Color color) : base(tag, startBars, y, color)
            {
            }

            internal override void Draw(Graphics graphics)
            {
                if (!this.IsScaled)
                    this.Refresh();
            }
        }
		
		internal abstract partial class ShapePlotObject : PlotObject
		{
		    internal	Point[]		Points;
		    internal	string		Label;
		    internal	bool		ShowBorder;
			internal	int		Size;
		    internal	bool		IsFilled;
			internal	Font		LabelFont;
			internal	StringFormat	LabelFormat;
			internal	SolidBrush	FillBrush;
			internal	Pen		OutlinePen;
			internal	SolidBrush	TextBrush;
			internal	int		Offset;
		    internal	int		Thickness;
		    internal	new int		Height;
		    internal	int		Width;
		    internal	bool		IsBordered;

			internal ShapePlotObject(string tag, int startBars, double y, Color color) : base(tag, startBars, y, color)
			{
			}

			internal override void	Draw(Graphics graphics)
			{
		    }

		    internal void	CopyFrom(ShapePlotObject source)
		    {
			}
			
			#region Properties

			internal int	Depth
			{
			   get { return Size - Owner.chart.FirstBarPainted; }
			}
		
			#endregion
		}
		
		/// <summary>
		/// This is used for drawing single points
		/// </summary>
		internal partial class ColorPlot : ShapePlotObject
		{
			internal ColorPlot(string tag, int startBars, double y, Color color) : base(tag, startBars, y, color)
			{
			}

			internal override void	Draw(Graphics graphics)
			{
				if (!IsScaled)
				    Refresh();
			}
		}
		
		internal partial class HighlightPlot : ShapePlotObject
		{
			/// <summary>
			/// Set from the active argument of AddHighlight.
			/// </summary>
			internal	bool		IsActive;

			internal HighlightPlot(string tag, int startBars, double y, Color color, string label, bool active) : base(tag, startBars, y, color)
			{
				Label = label;
				IsActive = active;
			}

			/// <summary>
			/// Refreshes pixel positions in Prepare, which Render calls just before Draw.
			/// </summary>
			internal override void	Prepare()
			{
				if (!this.IsScaled)
				    this.Refresh();
			}
		}
		
		internal partial class LinePlot : ShapePlotObject
		{
			internal LinePlot(string tag, int startBars, double y, Color color) : base(tag, startBars, y, color)
			{
			}

			internal override void	Draw(Graphics graphics)
			{
			    if (!this.IsScaled)
			        this.Refresh();
			}
		}
		
		internal partial class DotPlot : ShapePlotObject
		{
			internal DotPlot(string tag, int startBars, double y, Color color) : base(tag, startBars, y, color)
			{
			}

			internal override void	Prepare()
			{
			}
		}
		
		internal partial class MarkerPlot : ShapePlotObject
		{
		    /// <summary>
		    /// Picked from value1 or value2 by the flag when the marker is added.
		    /// </summary>
		    internal	double		Value;
			/// <summary>
			/// Set by AdjustMarkers; 0 is the marker nearest its price.
			/// </summary>
			internal	int		Position;

			internal MarkerPlot(string tag, string text, int startBars, double value, double y, bool isFilled) : base(tag, startBars, y, Color.Empty)
			{
				Label = text;
				Value = value;
				IsFilled = isFilled;
			}
		    
			internal override void	Prepare()
			{
				// At least 7 pixels: BarWidth 3 gives 7, BarWidth 10 gives 10.
				Size = Math.Max(7, Owner.chart.BarWidth);
			}

			/// <summary>
			/// Counts the marker's pixels beyond its price too, at the panel's scale so far.
			/// </summary>
			public override void	GetMinMaxValues(NinjaTrader.Gui.Chart.ChartControl chartControl, ref double min, ref double max)
			{
				base.GetMinMaxValues(chartControl, ref min, ref max);
				if (!Visible)
					return;
				Prepare();
				// Pixels from the price to the marker's far edge: Position 0 with Size 7 gives 3 +
				// 9 = 12, Position 1 gives 21.
				int pixels = 3 + (Position + 1) * (Size + 2);
				// Turns pixels into price units at the range so far: range 10, PanelV 212 and 12
				// pixels give 10 * 12 / 200 = 0.6. Math.Max keeps the divisor at least 1 when the
				// panel is no taller than the marker.
				double room = (max - min) * pixels / Math.Max(1, chartControl.PanelV - pixels);
				// Above markers widen only the top of the range and below markers only the bottom.
				min = Math.Min(min, this is AboveMarker ? StartY : StartY - room);
				max = Math.Max(max, this is AboveMarker ? StartY + room : StartY);
			}
			
			/// <summary>
			/// An above marker points down at its price from above, a below marker up from below;
			/// stacked ones sit further out.
			/// </summary>
		    internal override void	Draw(Graphics graphics)
		    {
				if (!this.IsScaled)
				    this.Refresh();
				
				CopyFrom(this);
				// Screen Y grows downward, so -1 moves an above marker up toward higher prices.
				int side = this is AboveMarker ? -1 : 1;
				// Position 0 puts the tip 3 pixels from the price; each stacked marker moves Size
				// + 2 pixels further out.
				int tip = Y + side * (3 + Position * (Size + 2));
				// The tip plus two base corners Size pixels further out and Size pixels apart form
				// the triangle.
				Points = new Point[] { new Point(X, tip), new Point(X - Size / 2, tip + side * Size), new Point(X + Size / 2, tip + side * Size) };
				using (FillBrush = new SolidBrush(PlotColor))
					graphics.FillPolygon(FillBrush, Points);
				// The black outline is drawn after the fill so it stays visible.
				graphics.DrawPolygon(Pens.Black, Points);
			}
		}
		
		internal partial class AboveMarker : MarkerPlot
		{
			internal AboveMarker(string tag, string text, int startBars, double value, double y, bool isFilled) : base(tag, text, startBars, value, y, isFilled)
			{
			}
		}

        internal partial class BelowMarker : MarkerPlot
		{
			internal BelowMarker(string tag, string text, int startBars, double value, double y, bool isFilled) : base(tag, text, startBars, value, y, isFilled)
			{
			}
		}

		internal partial class LabelPlot : PlotObject
		{
		    internal	string	Caption;

			internal LabelPlot(string tag, int startBars, double y, Color color) : base(tag, startBars, y, color)
			{
			}

			internal override void	Draw(Graphics graphics)
			{
			}
		}
		
		#endregion
	}
}
