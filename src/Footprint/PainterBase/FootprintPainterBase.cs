/*
 * Abstract base for every footprint painter. It holds the pens, fonts, brushes, text format and
 * brush arrays that subclasses draw with, along with a VolumeFootprint indicator reference and a
 * VolumeProfileCalculator context. Subclasses override GetLevelWidth, PaintSeries, PaintLabel and
 * PaintHighlight. The protected DrawLevels, DrawHeader and DrawBackground helpers and the static
 * HSL color helpers are available to all of them.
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
        /// Keeps the footprint, its calculator, font and frame pen, the text alignment and the width.
        /// </summary>
        internal FootprintPainterBase(NinjaTrader.Indicator.VolumeFootprint ind, StringAlignment align, int width)
		{
			Footprint = ind;
			ChartContext = ind.tpoData.Profile;
			BarWidth = width;
			LabelFont = ind.Font;
			LabelBrush = Brushes.Black;
			SeparatorPen = new Pen(ind.FrameColor);
			TextFormat = new StringFormat { Alignment = align, LineAlignment = StringAlignment.Center };
		}

		/// <summary>
		/// For the painters that no view creates.
		/// </summary>
		protected FootprintPainterBase()
		{
		}

		/// <summary>
		/// The width passed to the constructor.
		/// </summary>
		public int Width
		{
			get
			{
				return BarWidth;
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
		/// The shade of xpos out of len, from leftPlus when negative, else from rightPlus; textBrush
		/// becomes white or black, whichever reads on it.
		/// </summary>
		public SolidBrush SelectBrush(int xpos, int len, SolidBrush[] leftPlus, SolidBrush[] rightPlus, ref Brush textBrush)
		{
			SolidBrush brush = (xpos < 0 ? leftPlus : rightPlus)[Footprint.GetColor(System.Math.Abs(xpos), 0, len)];
			textBrush = brush.Color.GetBrightness() < 0.4f ? Brushes.White : Brushes.Black;
			return brush;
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
			graphics.DrawRectangle(Footprint.HighlightFramePen, bounds);
		}

		protected void DrawBackground(Graphics graphics, Rectangle bounds)
		{
		}

		/// <summary>
		/// The footprint's colorRange shades of color, from the palest to the color itself.
		/// </summary>
		protected SolidBrush[] CreateBrushes(int alpha, Color color)
		{
			SolidBrush[] brushes = new SolidBrush[Footprint.colorRange];
			for (int i = 0; i < brushes.Length; i++)
			{
				int k = (i + 1) * ColorMax / brushes.Length;
				brushes[i] = new SolidBrush(Color.FromArgb(alpha, ColorMax - (ColorMax - color.R) * k / ColorMax, ColorMax - (ColorMax - color.G) * k / ColorMax, ColorMax - (ColorMax - color.B) * k / ColorMax));
			}
			return brushes;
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
