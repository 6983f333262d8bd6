#region Using declarations
using System;
using System.ComponentModel; 
using System.Drawing;
using System.Drawing.Drawing2D;   
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The RSI (Relative Strength Index) is a price-following oscillator that ranges between 0 and 100.
	/// </summary>
	[Description("The RSI (Relative Strength Index) is a price-following oscillator that ranges between 0 and 100.")]
	public class RSI : Indicator
	{
		private DataSeries	avgUp;
		private DataSeries	rsiDn;
		private DataSeries	rsiUp;

		private int			period		= 14;
		private int			smooth		= 14;

		private DataSeries	change;

		#region Misc

		public RSI()
		{
			change = new DataSeries(this);
		}

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
		    avgUp = new DataSeries(this);
		    rsiDn = new DataSeries(this);
		    rsiUp = new DataSeries(this);

		    Add(new Plot(Color.FromKnownColor(KnownColor.MediumBlue), PlotStyle.Line, "RSI"));
		    Add(new Plot(Color.Orange, PlotStyle.Line, "Avg"));
		    Add(new Plot(Color.Transparent, PlotStyle.Line, "Default"));

			Add(new Line(Color.Silver, 90, "ob2"));
			Add(new Line(Color.Silver, 80, "ob1"));
			Add(new Line(Color.FromKnownColor(KnownColor.DimGray), 70, "ob"));
			Add(new Line(Color.FromKnownColor(KnownColor.DimGray), 30, "os"));
			Add(new Line(Color.Silver, 20, "os1"));
			Add(new Line(Color.Silver, 10, "os2"));

			Overlay = false;
			PriceTypeSupported	= false;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		    if (CurrentBar <= period)
		    return;

		    change.Set(Input[0] - Input[1]);
		    rsiUp.Set(change[0] <= 0 ? 0.0 : change[0]);
		    rsiDn.Set(change[0] > 0 ? 0.0 : -change[0]);

		    avgUp.Set(((period-1) * avgUp[1] + rsiUp[0]) / period);
		    Default.Set(((period-1) * Default[1] + rsiDn[0]) / period);

		    double rsi = (Default[0] == 0f && avgUp[0] == 0f) ? 50 : (Default[0] == 0f) ? 100 : (avgUp[0] == 0f) ? 0 : 100 - 100 / (1 + (avgUp[0] / Default[0]));

		    Avg.Set((rsi + (smooth-1) * Avg[1]) / smooth);

			Value.Set(rsi);
		}
		#endregion

		#region Properties
        [XmlIgnore()]
        [Browsable(false)]
        public DataSeries Avg
        {
            get { return Values[1]; }
        }
        [XmlIgnore()]
        [Browsable(false)]
        public DataSeries Default
        {
            get { return Values[2]; }
        }
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return period; }
			set { period = Math.Max(1, value); }
		}
		[Description("Number of bars for smoothing")]
		[Category("Parameters")]
		public int Smooth
		{
			get { return smooth; }
			set { smooth = Math.Max(1, value); }
		}
		#endregion
	}
}
