// The example host: does the platform's part and no more. It reads market data from a CSV file
// (ticks: time, price, volume[, bid, ask]; or bars: time, open, high, low, close, volume), builds
// bars with the named bar type, runs the named indicators, paints the chart with the named chart
// style in a window or into a PNG, and prints each indicator's last plot values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Indicator;
using NinjaTrader.MarketAnalyzer;

static class Program
{
	/// <summary>
	/// The assembly that holds Column; FindType searches only its types, so every indicator and
	/// chart style named on the command line must be defined there.
	/// </summary>
	static readonly Assembly Library = typeof(Column).Assembly;
	/// <summary>
	/// Invariant culture, so tick sizes, CSV numbers, dates and printed values always use a dot as
	/// the decimal point, whatever the machine's locale.
	/// </summary>
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	static int Main(string[] args)
	{
		string data = "examples/sample.csv", barsSpec = "Minute:1", style = "CandleStyle", png = null;
		double tickSize = 0.25;
		bool historical = false;
		var indicatorSpecs = new List<string>();
		var columnSpecs = new List<string>();
		// Each option except --historical reads the next argument with ++i, so it must be followed
		// by a value.
		for (int i = 0; i < args.Length; i++)
			switch (args[i])
			{
				case "--data": data = args[++i]; break;
				case "--bars": barsSpec = args[++i]; break;
				case "--style": style = args[++i]; break;
				case "--indicator": indicatorSpecs.Add(args[++i]); break;
				case "--column": columnSpecs.Add(args[++i]); break;
				case "--png": png = args[++i]; break;
				case "--tick": tickSize = double.Parse(args[++i], Inv); break;
				case "--historical": historical = true; break;
				// An unknown option prints the usage and ends with exit code 2 before anything is
				// built.
				default: Console.Error.WriteLine("usage: Host [--data FILE] [--bars TYPE[:VALUE]] [--style STYLE] [--indicator NAME(ARGS)]... [--column NAME(ARGS)]... [--png FILE] [--tick SIZE] [--historical]"); return 2;
			}

		string[] barsParts = barsSpec.Split(':');
		// A trailing BarsType is stripped and case is ignored, so "MinuteBarsType:5", "minute:5"
		// and "Minute:5" all give a five-minute period; without ":VALUE" the value is 1.
		PeriodType periodType = (PeriodType)Enum.Parse(typeof(PeriodType), barsParts[0].Replace("BarsType", ""), true);
		Bars bars = new Bars(new Instrument(Path.GetFileNameWithoutExtension(data), tickSize), new Period(periodType, barsParts.Length > 1 ? int.Parse(barsParts[1]) : 1));
		// A null BarsType means no bar type exists for that period type.
		if (bars.BarsType == null)
			throw new ArgumentException("No bar type " + barsParts[0]);
		ChartStyle chartStyle = (ChartStyle)Activator.CreateInstance(FindType(style, typeof(ChartStyle)));
		ChartControl chart = new ChartControl(bars, chartStyle);

		// The static event is subscribed before any indicator is set up, so alerts from every
		// indicator are printed.
		IndicatorBase.AlertRaised += (s, e) => Console.WriteLine("ALERT {0:yyyy-MM-dd HH:mm:ss} {1}: {2}", e.Time, ((IndicatorBase)s).Name, e.Message);
		var indicators = new List<IndicatorBase>();
		foreach (string spec in indicatorSpecs)
		{
			string name; string[] values;
			Parse(spec, out name, out values);
			IndicatorBase indicator = (IndicatorBase)Activator.CreateInstance(FindType(name, typeof(IndicatorBase)));
			SetArguments(indicator, values);
			// Each indicator is set up on the bars before Feed, so it sees every row from the
			// first one.
			indicator.SetUp(bars, null);
			chart.Add(indicator);
			indicators.Add(indicator);
		}

		Feed(bars, data, historical, indicators);
		Console.WriteLine("{0} {1} bars built from {2}", bars.Count, bars.Period, data);
		foreach (IndicatorBase indicator in indicators)
		{
			indicator.Update();
			Console.WriteLine("{0}: {1}", indicator.Name, LastValues(indicator));
		}
		foreach (string spec in columnSpecs)
		{
			string name; string[] values;
			Parse(spec, out name, out values);
			Column column = new Column();
			column.SetUp(bars, null);
			// The column is moved to the last bar so the printed values belong to the newest bar.
			column.MoveToBar(bars.Count - 1);
			// Takes the first Column method with that name and argument count; with arguments,
			// overloads whose first parameter is an IDataSeries are skipped, so the one on the
			// default input is chosen.
			MethodInfo method = typeof(Column).GetMethods().First(m => m.Name == name && m.GetParameters().Length == values.Length && (values.Length == 0 || m.GetParameters()[0].ParameterType != typeof(IDataSeries)));
			object[] arguments = method.GetParameters().Select((p, i) => Convert(values[i], p.ParameterType)).ToArray();
			Console.WriteLine("Column {0}: {1}", spec, LastValues((IndicatorBase)method.Invoke(column, arguments)));
		}

		if (png != null)
			chart.SaveImage(png, 1200, 800);
		else
		{
			Form form = new Form { Text = bars.Instrument + " " + bars.Period, Width = 1200, Height = 800 };
			chart.Dock = DockStyle.Fill;
			form.Controls.Add(chart);
			// Blocks until the window is closed; the indicators are disposed only afterwards.
			Application.Run(form);
		}
		foreach (IndicatorBase indicator in indicators)
			indicator.Dispose();
		return 0;
	}

	/// <summary>Hands each row to the bar type; ticks are played as market data too, unless historical.</summary>
	static void Feed(Bars bars, string file, bool historical, List<IndicatorBase> indicators)
	{
		foreach (string line in File.ReadAllLines(file))
		{
			string[] f = line.Split(',');
			DateTime time;
			// Lines whose first field is not a date, such as a header, are skipped.
			if (!DateTime.TryParse(f[0], Inv, DateTimeStyles.None, out time))
				continue;
			double[] v = f.Skip(1).Select(x => double.Parse(x, Inv)).ToArray();
			// Exactly five numbers mean a bar row; anything else is a tick. For example,
			// "…,100.25,3" gives v = [100.25, 3], which is added as a bar with open, high, low and
			// close all 100.25 and volume 3.
			bool ticks = v.Length != 5;
			if (!ticks)
				bars.Add(v[0], v[1], v[2], v[3], time, (int)v[4], !historical);
			else
				bars.Add(v[0], v[0], v[0], v[0], time, (int)v[1], !historical);
			// Historical rows only build bars; no market data is played and no indicator gets
			// ProcessTick.
			if (historical)
				continue;
			if (ticks && v.Length >= 4)
			{
				bars.Instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Bid, Price = v[2], Time = time });
				bars.Instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Ask, Price = v[3], Time = time });
			}
			// The last price is the tick price or the bar's close, v[3], and its volume is v[1] or
			// v[4].
			bars.Instrument.Play(new MarketDataEventArgs { MarketDataType = MarketDataType.Last, Price = ticks ? v[0] : v[3], Volume = (long)(ticks ? v[1] : v[4]), Time = time });
			foreach (IndicatorBase indicator in indicators)
				indicator.ProcessTick();
		}
	}

	static Type FindType(string name, Type baseType)
	{
		Type type = Library.GetTypes().FirstOrDefault(t => t.Name == name && baseType.IsAssignableFrom(t) && !t.IsAbstract);
		if (type == null)
			throw new ArgumentException("No " + baseType.Name + " named " + name);
		return type;
	}

	static void Parse(string spec, out string name, out string[] values)
	{
		int open = spec.IndexOf('(');
		name = open < 0 ? spec : spec.Substring(0, open);
		string inner = open < 0 ? "" : spec.Substring(open + 1, spec.LastIndexOf(')') - open - 1);
		// "SMA(14, Close)" gives the name "SMA" and the values ["14", "Close"]; without
		// parentheses, or with "()", there are no values.
		values = inner.Length == 0 ? new string[0] : inner.Split(',').Select(s => s.Trim()).ToArray();
	}

	/// <summary>Name=value pairs set those properties; plain values go in the order of the column method's parameters.</summary>
	static void SetArguments(IndicatorBase indicator, string[] values)
	{
		Type type = indicator.GetType();
		// When every value is a name=value pair, or there are no values, names come from the
		// pairs. Otherwise the Column method with the indicator's name, whose first parameter is
		// an IDataSeries, provides the property names in order.
		ParameterInfo[] parameters = values.All(v => v.Contains("=")) ? null : typeof(Column).GetMethods()
			.First(m => m.Name == type.Name && m.GetParameters().Length == values.Length + 1 && m.GetParameters()[0].ParameterType == typeof(IDataSeries)).GetParameters().Skip(1).ToArray();
		for (int i = 0; i < values.Length; i++)
		{
			string[] pair = values[i].Split('=');
			PropertyInfo property = type.GetProperty(parameters == null ? pair[0] : parameters[i].Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			// The text after the last '=' is the value, so plain values and pairs are handled
			// alike.
			property.SetValue(indicator, Convert(pair[pair.Length - 1], property.PropertyType), null);
		}
	}

	static object Convert(string value, Type type)
	{
		if (type.IsEnum)
			return Enum.Parse(type, value, true);
		if (type == typeof(System.Drawing.Color))
			return System.Drawing.Color.FromName(value);
		return System.Convert.ChangeType(value, type, Inv);
	}

	static string LastValues(IndicatorBase indicator)
	{
		indicator.Update();
		if (indicator.CurrentBar < 0)
			return "(no bars)";
		// Each plot prints the value of the newest bar to at most six decimals, for example
		// "ADX=23.5", or "-" when that bar has no value.
		return string.Join(", ", indicator.Plots.Select((p, i) => p.Name + "=" +
			(indicator.Values[i].ContainsValue(0) ? indicator.Values[i][0].ToString("0.######", Inv) : "-")));
	}
}
