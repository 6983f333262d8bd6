// Stand-in for the host platform's script base classes (NinjaTrader.Indicator): the lifecycle that
// runs an indicator over bars, its plots, lines and series, and the default painting of its plots.
// The platform itself is not part of this project; this is a plain working replacement written from
// what the project's code calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	/// <summary>What indicators and Market Analyzer columns share: bars, input and the current bar.</summary>
	public abstract class NinjaScriptBase
	{
		private IDataSeries input;
		private SeriesView inputView;
		private PriceSeries open, high, low, close, volume, median, typical;
		private TimeSeries time;

		protected NinjaScriptBase() { CurrentBar = -1; }

		[XmlIgnore]
		public Bars Bars { get; private set; }
		[XmlIgnore]
		public int CurrentBar { get; protected set; }
		/// <summary>The script whose current bar this one follows (the one that created it).</summary>
		internal NinjaScriptBase Driver { get; set; }
		public virtual bool CalculateOnBarClose { get; set; } = true;

		public IDataSeries Input { get { return inputView ?? Close; } }
		public IDataSeries Open { get { return open; } }
		public IDataSeries High { get { return high; } }
		public IDataSeries Low { get { return low; } }
		public IDataSeries Close { get { return close; } }
		public IDataSeries Volume { get { return volume; } }
		public IDataSeries Median { get { return median; } }
		public IDataSeries Typical { get { return typical; } }
		public TimeSeries Time { get { return time; } }
		public Period BarsPeriod { get { return Bars.Period; } }
		public Instrument Instrument { get { return Bars.Instrument; } }
		public double TickSize { get { return Instrument.MasterInstrument.TickSize; } }
		public bool Historical { get { return !Bars.IsRealtime; } }
		/// <summary>The number of bars processed so far.</summary>
		public int Count { get { return CurrentBar + 1; } }

		/// <summary>Ties the script to its bars and input (the bars' close when input is null).</summary>
		public virtual void SetUp(Bars bars, IDataSeries input)
		{
			Bars = bars;
			open = new PriceSeries(this, b => b.Open);
			high = new PriceSeries(this, b => b.High);
			low = new PriceSeries(this, b => b.Low);
			close = new PriceSeries(this, b => b.Close);
			volume = new PriceSeries(this, b => b.Volume);
			median = new PriceSeries(this, b => (b.High + b.Low) / 2);
			typical = new PriceSeries(this, b => (b.High + b.Low + b.Close) / 3);
			time = new TimeSeries(this);
			this.input = input;
			inputView = input == null ? null : new SeriesView(input, this);
		}

		/// <summary>The series this script was set up on, as given.</summary>
		public IDataSeries RawInput { get { return input ?? close; } }

		/// <summary>Catches up to the bar its driver (or the host) is on.</summary>
		public void Update() { Update(Driver != null ? Driver.CurrentBar : Bars == null ? -1 : Bars.Count - 1); }

		internal virtual void Update(int index) { }
	}

	/// <summary>The base of every indicator.</summary>
	public abstract class IndicatorBase : NinjaScriptBase, IDataSeries, IDisposable
	{
		private readonly List<Plot> plots = new List<Plot>();
		private readonly List<Line> lines = new List<Line>();
		private readonly List<DataSeries> values = new List<DataSeries>();
		private bool updating;
		private bool initialized;
		private int revision;

		/// <summary>Raised for each Alert call, so that the host can show it.</summary>
		public static event EventHandler<AlertEventArgs> AlertRaised;

		[XmlIgnore]
		public List<Plot> Plots { get { return plots; } }
		[XmlIgnore]
		public List<Line> Lines { get { return lines; } }
		[XmlIgnore]
		public List<DataSeries> Values { get { return values; } }
		public DataSeries Value { get { return values[0]; } }
		public bool Overlay { get; set; }
		public bool DrawOnPricePanel { get; set; }
		public bool PriceTypeSupported { get; set; }
		public bool DisplayInDataBox { get; set; } = true;
		public bool PaintPriceMarkers { get; set; } = true;
		public bool AutoScale { get; set; } = true;
		public ScaleJustification ScaleJustification { get; set; } = ScaleJustification.Right;
		[XmlIgnore]
		public ChartControl ChartControl { get; set; }
		public string Name { get { return GetType().Name; } }

		/// <summary>The first plot's value, so that an indicator is a series too.</summary>
		public double this[int barsAgo] { get { return Value[barsAgo]; } }
		public double GetValueAt(int index) { return Value.GetValueAt(index); }
		int IDataSeries.Count { get { return Value.Count; } }

		public void Add(Plot plot) { plots.Add(plot); values.Add(new DataSeries(this)); }
		public void Add(Line line) { lines.Add(line); }

		protected virtual void Initialize() { }
		protected virtual void OnBarUpdate() { }
		protected virtual void OnMarketData(MarketDataEventArgs e) { }

		/// <summary>Runs Initialize once, and listens to the instrument's market data.</summary>
		public override void SetUp(Bars bars, IDataSeries input)
		{
			base.SetUp(bars, input);
			if (initialized)
				return;
			initialized = true;
			Initialize();
			if (bars.Instrument != null)
				bars.Instrument.AddMarketDataHandler(HandleMarketData);
		}

		private bool HandleMarketData(object sender, MarketDataEventArgs e) { OnMarketData(e); return true; }

		internal override void Update(int index)
		{
			if (updating)
				return;
			updating = true;
			try
			{
				bool rerun = CurrentBar == index && index == Bars.Count - 1 && revision != Bars.Revision;
				while (CurrentBar < index && CurrentBar < Bars.Count - 1)
				{
					CurrentBar++;
					OnBarUpdate();
				}
				if (rerun)
					OnBarUpdate();
				revision = Bars.Revision;
			}
			finally { updating = false; }
		}

		/// <summary>The host's call after each tick: closed bars are processed, and the last bar on each tick unless only closed bars count.</summary>
		public void ProcessTick() { Update(CalculateOnBarClose ? Bars.Count - 2 : Bars.Count - 1); }

		public void Alert(string id, Priority priority, string message, string soundLocation, int rearmSeconds, Color backColor, Color foreColor)
		{
			if (AlertRaised != null)
				AlertRaised(this, new AlertEventArgs { Id = id, Priority = priority, Message = message, Time = Bars.GetTime(Math.Max(0, CurrentBar)) });
		}

		/// <summary>Widens min and max to the indicator's lines and its values on the visible bars.</summary>
		public virtual void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max)
		{
			foreach (Line line in lines)
			{
				min = Math.Min(min, line.Value);
				max = Math.Max(max, line.Value);
			}
			for (int i = chartControl.FirstBarPainted; i <= Math.Min(chartControl.LastBarPainted, CurrentBar); i++)
				foreach (DataSeries series in values)
					if (series.ContainsValue(CurrentBar - i))
					{
						double v = series.GetValueAt(i);
						if (double.IsNaN(v) || double.IsInfinity(v))
							continue;
						min = Math.Min(min, v);
						max = Math.Max(max, v);
					}
		}

		/// <summary>Draws each plot's series on the visible bars, and the lines across the panel.</summary>
		public virtual void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			foreach (Line line in lines)
			{
				int y = ChartControl.GetYByValue(bounds, min, max, line.Value);
				graphics.DrawLine(line.Pen, bounds.Left, y, bounds.Right, y);
			}
			for (int p = 0; p < plots.Count; p++)
			{
				Plot plot = plots[p];
				Point? last = null;
				for (int i = ChartControl.FirstBarPainted; i <= Math.Min(ChartControl.LastBarPainted, CurrentBar); i++)
				{
					if (!values[p].ContainsValue(CurrentBar - i))
					{
						last = null;
						continue;
					}
					Point pt = new Point(ChartControl.GetXByBarIdx(i), ChartControl.GetYByValue(bounds, min, max, values[p].GetValueAt(i)));
					int half = Math.Max(1, ChartControl.BarWidth / 2);
					switch (plot.PlotStyle)
					{
						case PlotStyle.Line:
							if (last != null)
								graphics.DrawLine(plot.Pen, last.Value, pt);
							break;
						case PlotStyle.Bar:
							int zero = ChartControl.GetYByValue(bounds, min, max, Math.Max(min, Math.Min(max, 0)));
							graphics.DrawLine(plot.Pen, pt.X, zero, pt.X, pt.Y);
							break;
						case PlotStyle.Dot:
							graphics.FillEllipse(new SolidBrush(plot.Pen.Color), pt.X - 2, pt.Y - 2, 4, 4);
							break;
						default:
							graphics.DrawLine(plot.Pen, pt.X - half, pt.Y, pt.X + half, pt.Y);
							break;
					}
					last = pt;
				}
			}
		}

		/// <summary>Widens min and max to what the indicator drew besides its plots; the chart asks it after GetMinMaxValues.</summary>
		public virtual void GetDrawObjectsMinMax(ChartControl chartControl, ref double min, ref double max) { }

		/// <summary>Paints what the indicator drew besides its plots; the chart calls it after Plot.</summary>
		public virtual void PlotDrawObjects(Graphics graphics, Rectangle bounds, double min, double max) { }

		public virtual void Dispose()
		{
			if (Bars != null && Bars.Instrument != null)
				Bars.Instrument.RemoveMarketDataHandler(HandleMarketData);
		}
	}

	public class AlertEventArgs : EventArgs
	{
		public string Id;
		public Priority Priority;
		public string Message;
		public DateTime Time;
	}
}
