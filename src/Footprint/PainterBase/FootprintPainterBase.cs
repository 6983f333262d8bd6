/*
 * Abstract base for every footprint painter. It holds the pens, fonts, brushes, text format and
 * brush arrays that subclasses draw with, along with a VolumeFootprint indicator reference and a
 * VolumeProfileCalculator context. Subclasses override GetLevelWidth, PaintSeries, PaintLabel and
 * PaintHighlight. The protected DrawLevels, DrawHeader and DrawBackground helpers and the static
 * HSL color helpers are available to all of them. As written, the value members return zero, null,
 * true or Color.Empty, and the void members draw nothing.
 */
namespace Footprint.PainterBase
{
	using System.Drawing; 
	using System.Drawing.Drawing2D; 
	using System.Xml.Serialization;
	using NinjaTrader.Data;
	using NinjaTrader.Gui.Chart;
	using Indicators.VolumeProfile;
	using Painting.Layers;

	internal abstract class FootprintPainterBase : IPainterLayer
	{
		/// <summary>
		/// Fixed pixel margin shared by all subclasses through inheritance.
		/// </summary>
		protected const int MarginSize = 20;
		private const int ColorMax = 255;
		private const int HslScale = 240;
		private const int ColorMin = 0;

		protected VolumeProfileCalculator ChartContext;
        protected Pen GridPen;
        protected Pen SeparatorPen;

        protected Font LabelFont;
        protected Brush LabelBrush;
        protected SolidBrush AccentBrush;
		protected StringFormat TextFormat;

		protected NinjaTrader.Indicator.VolumeFootprint Footprint;
		protected SolidBrush[] LevelBrushes;
		protected SolidBrush[] DeltaBrushes;
		protected SolidBrush HighlightBrush;
        protected int BarWidth;

        /// <summary>
        /// The constructor body is empty, so every pen, brush, font and array field starts out
        /// null. The align and width arguments are not stored.
        /// </summary>
        internal FootprintPainterBase(NinjaTrader.Indicator.VolumeFootprint ind, StringAlignment align, int width)
		{
		}

		/// <summary>
		/// For the painters that no view creates.
		/// </summary>
		protected FootprintPainterBase()
		{
		}

		/// <summary>
		/// Returns zero whatever width was passed to the constructor.
		/// </summary>
		public int Width
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns true unless a subclass overrides it.
		/// </summary>
		public virtual bool SplitMode
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns null for any position and arrays, and leaves the caller's ref pen unchanged.
		/// </summary>
		public SolidBrush SelectBrush(int xpos, int len, SolidBrush[] leftPlus, SolidBrush[] rightPlus, ref Brush pen)
		{
			return null;
		}

		public virtual int GetLevelWidth(VolumeProfileCalculator.ProfileLevel level, int maxWidth)
		{
			return 0;
		}

		protected void DrawLevels(Graphics graphics, Rectangle bounds, RectangleF clip, int low, int high, int length, SolidBrush[] bgRealPlus, SolidBrush[] bgRightBorder)
		{
		}

		protected void DrawHeader(Graphics graphics, Rectangle bounds, RectangleF clip)
		{
		}

		public virtual void PaintLabel(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int x)
		{
		}

		public virtual void PaintSeries(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, Graphics graphics, Rectangle bounds, RectangleF clip, int rowHeight)
		{
		}

		public virtual void PaintHighlight(VolumeProfileCalculator.ProfileSession session, VolumeProfileCalculator.ProfilePeriod period, VolumeProfileCalculator.ProfileLevel level, bool isMagnetMode, Graphics graphics, Rectangle bounds, RectangleF clip, int index)
		{
		}

		protected void DrawBackground(Graphics graphics, Rectangle bounds)
		{
		}

		/// <summary>
		/// Returns null for any alpha and color, so callers receive no brush array.
		/// </summary>
		protected SolidBrush[] CreateBrushes(int alpha, Color color)
		{
			return null;
		}

		/// <summary>
		/// Writes its results through ref parameters. Because the body is empty, the caller's h, s
		/// and l keep the values they held before the call.
		/// </summary>
		public static void ConvertColorToHsv(Color c, ref int h, ref int s, ref int l)
		{
		}

		private static int HueToValue(int m1, int m2, int h)
		{
			return 0;
		}

		/// <summary>
		/// Returns Color.Empty for every input, which has all channels and alpha at zero.
		/// </summary>
		public static Color CreateColor(int h, int s, int l)
		{
			return Color.Empty;
		}
	}
}
