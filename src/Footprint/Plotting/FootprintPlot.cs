/*
 * Plot helper that ties an owning indicator to up to three data series and a chart Plot. It
 * carries pens, a fill brush, a PaintStyle and flags for frames, labels and markers, plus a price
 * range, bounds, bar index, step and offset used when drawing. Three constructors cover a
 * single-series plot, a styled single-series plot, and a market plot given a signal size and frame
 * flag. As written, every method body is empty or returns null.
 */
namespace Footprint.Plotting
{
	using System.Drawing;
	using NinjaTrader.Data; 
	using NinjaTrader.Gui.Chart;
	using Painting.Styles;

    internal class FootprintPlot
    {
		private double barWidth;
		internal NinjaTrader.Indicator.Indicator Owner;
		private ChartControl chartControl;
		internal double MinValue;
		internal double MaxValue;
		internal Rectangle Bounds;
		internal int BarIndex;
		internal double Step;
		private int signalSize;
		internal int Offset;
		private DataSeries primarySeries;
		private DataSeries secondarySeries;
		private DataSeries tertiarySeries;
		private Plot plot;
		private Pen linePen;
		private Pen framePen;
		private SolidBrush fillBrush;
		private PaintStyle paintStyle;
		private bool drawFrame;
		internal bool ShowLabels;
		internal bool ShowMarkers;
		private Pen markerPen;

		/// <summary>
		/// The constructor bodies are empty. Owner stays null, MinValue, MaxValue, Step, BarIndex
		/// and Offset stay zero, Bounds stays Rectangle.Empty, and ShowLabels and ShowMarkers stay
		/// false.
		/// </summary>
		internal FootprintPlot(NinjaTrader.Indicator.Indicator ind, DataSeries series, Plot plot)
		{
		}

		internal FootprintPlot(NinjaTrader.Indicator.Indicator ind, DataSeries series, Plot plot, PaintStyle plotHelperType)
		{
		}

		internal FootprintPlot(NinjaTrader.Indicator.Indicator ind, PaintStyle marketPlotType, int signalSize, bool frame)
		{
		}

		/// <summary>
		/// Returns null even after SetMarkerPen, because SetMarkerPen does not store its argument.
		/// </summary>
		public Pen GetMarkerPen()
		{
			return null;
		}

		public void SetMarkerPen(Pen pen)
		{
		}

		private void ApplyStyle(NinjaTrader.Indicator.Indicator ind, PaintStyle plotType)
		{
		}

		internal void SetLevelColor(int width, Color c)
		{
		}

		internal void SetFillColor(Color c)
		{
		}

		internal void SetSize(double size)
		{
		}

		internal void ConfigureBar(int width, double size, Color c, int offset)
		{
		}

		internal void ConfigureLine(double size, Color c, int width)
		{
		}

		internal void Reset()
		{
		}

		/// <summary>
		/// Both range values are passed by ref. With the empty body, the caller's min and max come
		/// back exactly as passed in.
		/// </summary>
		public void GetPriceRange(ChartControl chartControl, ref double min, ref double max)
		{
		}

		/// <summary>
		/// Given a target rectangle and a low to high price span, draws nothing onto graphics.
		/// </summary>
		public void DrawPlot(Graphics graphics, Rectangle rectangle, double low, double high)
		{
		}

		public void DrawComparison(Graphics graphics, Rectangle rectangle, double low, double high, DataSeries series1, DataSeries series2)
		{
		}

		private void DrawMarker(Graphics graphics, int x, int y, bool filled, Color c, bool useForegroundColor)
		{
		}

		public void WriteDebug(string direction, params object[] tags)
		{
		}

		public void Recalculate()
		{
		}

		public void Refresh()
		{
		}
	}
}
