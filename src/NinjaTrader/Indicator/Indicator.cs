#region Using declarations
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using NinjaTrader.Data;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The base of the project's indicators, over the host's IndicatorBase: the factories for the
	/// indicators that others use, and the Draw... methods.
	/// </summary>
	public partial class Indicator : IndicatorBase
	{
		private static readonly ConditionalWeakTable<IndicatorBase, object[]> arguments = new ConditionalWeakTable<IndicatorBase, object[]>();
		private readonly List<IndicatorBase> children = new List<IndicatorBase>();

		private PlotObjects plotObjects;

		/// <summary>
		/// The drawing objects that this indicator's Draw... calls registered.
		/// </summary>
		internal PlotObjects PlotObjects
		{
			get { return plotObjects ?? (plotObjects = new PlotObjects(this, ChartControl)); }
		}

		/// <summary>
		/// The chart asks for the drawing objects' range and paints them after the plots.
		/// </summary>
		public override void GetDrawObjectsMinMax(NinjaTrader.Gui.Chart.ChartControl chartControl, ref double min, ref double max)
		{
			if (plotObjects == null)
				return;
			plotObjects.Attach(this, chartControl);
			plotObjects.GetMinMaxValues(chartControl, ref min, ref max);
		}

		public override void PlotDrawObjects(Graphics graphics, Rectangle bounds, double min, double max)
		{
			if (plotObjects != null)
				plotObjects.DrawPlots(graphics, bounds, min, max);
		}

		/// <summary>
		/// An arrow pointing down at y from above.
		/// </summary>
		public void DrawArrowDown(string tag, int barsAgo, double y, Color color)
		{
			PlotObjects.AddAboveMarker(tag, "", barsAgo, y, true, 0, 0).PlotColor = color;
		}

		/// <summary>
		/// An arrow pointing up at y from below.
		/// </summary>
		public void DrawArrowUp(string tag, int barsAgo, double y, Color color)
		{
			PlotObjects.AddBelowMarkerAt(tag, "", barsAgo, y, true, 0, 0).PlotColor = color;
		}

		public void DrawLine(string tag, int startBarsAgo, double startY, int endBarsAgo, double endY, Color color)
		{
			PlotObjects.AddLine(tag, startBarsAgo, startY, endBarsAgo, endY, color);
		}

		/// <summary>
		/// Text centred on its bar at y, moved yPixelOffset pixels (up when negative).
		/// </summary>
		public void DrawText(string tag, string text, int barsAgo, double y, int yPixelOffset, Color color, Font font)
		{
			PlotObjects.AddStyledText(tag, text, barsAgo, y, color, font, StringAlignment.Center, Color.Empty, Color.Empty, 0).OffsetY = yPixelOffset;
		}

		public ADX ADX(int period) { return ADX(Input, period); }
		public ADX ADX(IDataSeries input, int period) { return GetIndicator<ADX>(this, children, input, period); }
		public Aroon Aroon(int period) { return Aroon(Input, period); }
		public Aroon Aroon(IDataSeries input, int period) { return GetIndicator<Aroon>(this, children, input, period); }
		public ATR ATR(int period) { return ATR(Input, period); }
		public ATR ATR(IDataSeries input, int period) { return GetIndicator<ATR>(this, children, input, period); }
		public CCI CCI(int period) { return CCI(Input, period); }
		public CCI CCI(IDataSeries input, int period) { return GetIndicator<CCI>(this, children, input, period); }
		public DM DM(int period) { return DM(Input, period); }
		public DM DM(IDataSeries input, int period) { return GetIndicator<DM>(this, children, input, period); }
		public EMA EMA(int period) { return EMA(Input, period); }
		public EMA EMA(IDataSeries input, int period) { return GetIndicator<EMA>(this, children, input, period); }
		public LinReg LinReg(int period) { return LinReg(Input, period); }
		public LinReg LinReg(IDataSeries input, int period) { return GetIndicator<LinReg>(this, children, input, period); }
		public MAX MAX(int period) { return MAX(Input, period); }
		public MAX MAX(IDataSeries input, int period) { return GetIndicator<MAX>(this, children, input, period); }
		public MIN MIN(int period) { return MIN(Input, period); }
		public MIN MIN(IDataSeries input, int period) { return GetIndicator<MIN>(this, children, input, period); }
		public RSI RSI(IDataSeries input, int period, int smooth) { return GetIndicator<RSI>(this, children, input, period, smooth); }
		public SMA SMA(int period) { return SMA(Input, period); }
		public SMA SMA(IDataSeries input, int period) { return GetIndicator<SMA>(this, children, input, period); }
		public StdDev StdDev(int period) { return StdDev(Input, period); }
		public StdDev StdDev(IDataSeries input, int period) { return GetIndicator<StdDev>(this, children, input, period); }
		public SUM SUM(int period) { return SUM(Input, period); }
		public SUM SUM(IDataSeries input, int period) { return GetIndicator<SUM>(this, children, input, period); }
		public TSF TSF(IDataSeries input, int forecast, int period) { return GetIndicator<TSF>(this, children, input, forecast, period); }
		public WMA WMA(int period) { return WMA(Input, period); }
		public WMA WMA(IDataSeries input, int period) { return GetIndicator<WMA>(this, children, input, period); }

		/// <summary>
		/// Hands back the indicator of type T on the input, set to the arguments, that the owner
		/// created before, or creates it. The arguments are the ones that the owner's method named
		/// as T passes after the input; each sets the property of the same name.
		/// </summary>
		internal static T GetIndicator<T>(NinjaScriptBase owner, List<IndicatorBase> created, IDataSeries input, params object[] args) where T : IndicatorBase, new()
		{
			foreach (IndicatorBase known in created)
				if (known is T && known.RawInput == input && arguments.GetOrCreateValue(known).SequenceEqual(args))
					return (T)known;
			T indicator = new T();
			Type[] types = new Type[args.Length + 1];
			types[0] = typeof(IDataSeries);
			for (int i = 0; i < args.Length; i++)
				types[i + 1] = args[i].GetType();
			ParameterInfo[] parameters = owner.GetType().GetMethod(typeof(T).Name, types).GetParameters();
			for (int i = 0; i < args.Length; i++)
				typeof(T).GetProperty(parameters[i + 1].Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).SetValue(indicator, args[i], null);
			indicator.Driver = owner;
			indicator.CalculateOnBarClose = owner.CalculateOnBarClose;
			indicator.SetUp(owner.Bars, input);
			created.Add(indicator);
			arguments.Add(indicator, args);
			return indicator;
		}
	}
}
