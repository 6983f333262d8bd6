// Stand-in for the host platform's chart (NinjaTrader.Gui.Chart): a Windows Forms control that paints
// the visible bars through the chart style, then each indicator's Plot in its panel; plots, lines and
// chart styles. The platform itself is not part of this project; this is a plain working replacement
// written from what the project's code calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NinjaTrader.Data;
using NinjaTrader.Indicator;

namespace NinjaTrader.Gui.Chart
{
	public enum PlotStyle { Bar, Block, Cross, Dot, Hash, HLine, Line, Square, TriangleDown, TriangleUp }

	public enum ScaleJustification { Left, Right, Overlay }

	public class Plot
	{
		public Plot(Color color, PlotStyle plotStyle, string name) : this(new Pen(color), plotStyle, name) { }
		public Plot(Color color, string name) : this(color, PlotStyle.Line, name) { }
		public Plot(Pen pen, PlotStyle plotStyle, string name) { Pen = pen; PlotStyle = plotStyle; Name = name; }
		public Pen Pen { get; set; }
		public PlotStyle PlotStyle { get; set; }
		public string Name { get; set; }
	}

	public class Line
	{
		public Line(Color color, double value, string name) : this(new Pen(color), value, name) { }
		public Line(Pen pen, double value, string name) { Pen = pen; Value = value; Name = name; }
		public Pen Pen { get; set; }
		public double Value { get; set; }
		public string Name { get; set; }
	}

	/// <summary>Base of the chart styles: paints one bar its own way.</summary>
	public abstract class ChartStyle : ICloneable
	{
		private static readonly List<ChartStyle> styles = new List<ChartStyle>();
		protected static bool registered;

		public static bool Register(ChartStyle style) { styles.Add(style); return true; }

		public Color UpColor { get; set; } = Color.LimeGreen;
		public Color DownColor { get; set; } = Color.Red;
		public Pen Pen { get; set; } = new Pen(Color.Black);

		public abstract object Clone();
		public abstract string DisplayName { get; }
		public abstract int GetBarPaintWidth(int barWidth);
		public abstract void PaintBar(ChartControl chartControl, Graphics graphics, Bars bars, int idx, Rectangle bounds, double max, double min);
	}

	/// <summary>The chart: a price panel for the bars and overlays, and one panel per other indicator.</summary>
	public class ChartControl : UserControl
	{
		public ChartControl(Bars bars, ChartStyle chartStyle)
		{
			Bars = bars;
			ChartStyle = chartStyle;
			Indicators = new List<IndicatorBase>();
			BackColor = Color.White;
			DoubleBuffered = true;
		}

		public Bars Bars { get; private set; }
		public ChartStyle ChartStyle { get; set; }
		public List<IndicatorBase> Indicators { get; private set; }
		public int BarSpace { get; private set; }
		public int BarWidth { get; private set; }
		public int FirstBarPainted { get; private set; }
		public int LastBarPainted { get; private set; }
		/// <summary>The right edge of the bars' area.</summary>
		public int PanelR { get; private set; }
		/// <summary>The height of the panel being painted.</summary>
		public int PanelV { get; private set; }
		public int CanvasLeft { get; private set; }
		public int CanvasRight { get; private set; }
		public const int ScaleWidth = 60;

		public void Add(IndicatorBase indicator)
		{
			indicator.ChartControl = this;
			Indicators.Add(indicator);
		}

		public int GetXByBarIdx(int idx) { return CanvasRight - (LastBarPainted - idx) * BarSpace - BarSpace / 2; }

		public static int GetYByValue(Rectangle bounds, double min, double max, double value)
		{
			if (max <= min)
				return bounds.Top + bounds.Height / 2;
			return (int)Math.Round(bounds.Bottom - (value - min) / (max - min) * bounds.Height);
		}

		protected override void OnPaint(PaintEventArgs e) { PaintChart(e.Graphics, ClientRectangle); }

		/// <summary>Writes the chart, as painted in an area of the size given, to a PNG file.</summary>
		public void SaveImage(string file, int width, int height)
		{
			using (Bitmap bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
					PaintChart(g, new Rectangle(0, 0, width, height));
				bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
			}
		}

		public void PaintChart(Graphics g, Rectangle area)
		{
			g.Clear(BackColor);
			CanvasLeft = area.Left;
			CanvasRight = PanelR = area.Right - ScaleWidth;
			BarSpace = Math.Max(3, Math.Min(16, (CanvasRight - CanvasLeft) / Math.Max(1, Bars.Count)));
			BarWidth = Math.Max(1, BarSpace * 2 / 3);
			LastBarPainted = Bars.Count - 1;
			FirstBarPainted = Math.Max(0, LastBarPainted - (CanvasRight - CanvasLeft) / BarSpace + 1);
			List<IndicatorBase> panels = Indicators.FindAll(i => !i.Overlay && !i.DrawOnPricePanel);
			int panelHeight = panels.Count == 0 ? area.Height : area.Height * 2 / (panels.Count + 2);
			Rectangle price = new Rectangle(CanvasLeft, area.Top, CanvasRight - CanvasLeft, panelHeight);
			PaintPanel(g, price, Indicators.FindAll(i => i.Overlay || i.DrawOnPricePanel), true);
			int sub = panels.Count == 0 ? 0 : (area.Height - panelHeight) / panels.Count;
			for (int p = 0; p < panels.Count; p++)
				PaintPanel(g, new Rectangle(CanvasLeft, area.Top + panelHeight + p * sub, CanvasRight - CanvasLeft, sub), new List<IndicatorBase> { panels[p] }, false);
		}

		/// <summary>Paints one panel in its own coordinates: its top is y 0 for the indicators, the chart style and PanelV.</summary>
		private void PaintPanel(Graphics g, Rectangle panel, List<IndicatorBase> indicators, bool withBars)
		{
			g.TranslateTransform(0, panel.Top);
			panel.Y = 0;
			Rectangle bounds = Rectangle.Inflate(panel, 0, -8);
			PanelV = panel.Height;
			double min = double.MaxValue, max = double.MinValue;
			if (withBars)
				for (int i = FirstBarPainted; i <= LastBarPainted; i++)
				{
					min = Math.Min(min, Bars.GetLow(i));
					max = Math.Max(max, Bars.GetHigh(i));
				}
			foreach (IndicatorBase indicator in indicators)
			{
				indicator.Update();
				if (indicator.AutoScale)
					indicator.GetMinMaxValues(this, ref min, ref max);
				indicator.GetDrawObjectsMinMax(this, ref min, ref max);
			}
			if (min > max)
			{
				min = 0;
				max = 1;
			}
			g.DrawRectangle(Pens.LightGray, panel.Left, panel.Top, panel.Width + ScaleWidth - 1, panel.Height - 1);
			g.DrawString(max.ToString("0.####"), SystemFonts.DefaultFont, System.Drawing.Brushes.Black, panel.Right + 2, bounds.Top - 6);
			g.DrawString(min.ToString("0.####"), SystemFonts.DefaultFont, System.Drawing.Brushes.Black, panel.Right + 2, bounds.Bottom - 6);
			Region clip = g.Clip;
			g.SetClip(new Rectangle(panel.Left, panel.Top, panel.Width + ScaleWidth, panel.Height));
			if (withBars && ChartStyle != null)
				for (int i = FirstBarPainted; i <= LastBarPainted; i++)
					ChartStyle.PaintBar(this, g, Bars, i, bounds, max, min);
			foreach (IndicatorBase indicator in indicators)
			{
				indicator.Plot(g, bounds, min, max);
				indicator.PlotDrawObjects(g, bounds, min, max);
			}
			g.Clip = clip;
			g.ResetTransform();
		}
	}
}
