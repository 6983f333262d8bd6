#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Woodies CCI is a technique created by Ken Wood that uses the CCI, the turbo CCI, the chop zone and the sidewinder.
	/// </summary>
	[Description("Woodies CCI is a technique created by Ken Wood that uses the CCI, the turbo CCI, the chop zone and the sidewinder.")]
	public class WoodiesCCI : Indicator
	{
		#region Variables
		private int chopIndicatorWidth = 10;
		private int neutralBars = 6;
		private int period = 14;
		private int periodEma = 34;
		private int periodLinReg = 25;
		private int periodTurbo = 6;
		private int sideWinderLimit0 = 60;
		private int sideWinderLimit1 = 30;
		private int sideWinderWidth = 10;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Black, "CCI"));
			Add(new Plot(Color.Orange, "Turbo"));
			Add(new Plot(new Pen(Color.Blue, 2), PlotStyle.Bar, "TrendUp"));
			Add(new Plot(new Pen(Color.Red, 2), PlotStyle.Bar, "TrendDown"));
			Add(new Plot(new Pen(Color.Gray, 2), PlotStyle.Bar, "Neutral"));
			Add(new Plot(new Pen(Color.Lime, ChopIndicatorWidth), PlotStyle.Hash, "ChopZoneUp"));
			Add(new Plot(new Pen(Color.Red, ChopIndicatorWidth), PlotStyle.Hash, "ChopZoneDown"));
			Add(new Plot(new Pen(Color.Lime, SideWinderWidth), PlotStyle.Hash, "SideWinderTrending"));
			Add(new Plot(new Pen(Color.Yellow, SideWinderWidth), PlotStyle.Hash, "SideWinderNormal"));
			Add(new Plot(new Pen(Color.Red, SideWinderWidth), PlotStyle.Hash, "SideWinderFlat"));
			Add(new Line(Color.DarkGray, 200, "Level 2"));
			Add(new Line(Color.DarkGray, 100, "Level 1"));
			Add(new Line(Color.DarkGray, -100, "Level -1"));
			Add(new Line(Color.DarkGray, -200, "Level -2"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			double cci = CCI(Period)[0];
			Value.Set(cci);
			Values[1].Set(CCI(PeriodTurbo)[0]);
			// The histogram shows a trend once CCI has kept its side of zero for more than NeutralBars bars.
			int n = 0;
			while (n <= NeutralBars && n <= CurrentBar && Value[n] * cci > 0)
				n++;
			Show(2, 4, n > NeutralBars ? (cci > 0 ? 2 : 3) : 4, cci);
			// The chop zone on the zero line follows the EMA's slope; the sidewinder at 200 the sum of both slopes in degrees.
			double ema = Angle(EMA(PeriodEma));
			Show(5, 6, ema >= 0 ? 5 : 6, 0);
			double slopes = Math.Abs(ema) + Math.Abs(Angle(LinReg(PeriodLinReg)));
			Show(7, 9, slopes >= SideWinderLimit0 ? 7 : slopes >= SideWinderLimit1 ? 8 : 9, 200);
		}

		private double Angle(IDataSeries series)
		{
			return CurrentBar == 0 ? 0 : Math.Atan((series[0] - series[1]) / TickSize) * 180 / Math.PI;
		}

		private void Show(int from, int to, int plot, double value)
		{
			for (int i = from; i <= to; i++)
				if (i == plot)
					Values[i].Set(value);
				else
					Values[i].Reset();
		}

		#region Properties
		[Description("Chop indicator width")]
		[Category("Parameters")]
		public int ChopIndicatorWidth
		{
			get { return chopIndicatorWidth; }
			set { chopIndicatorWidth = Math.Max(1, value); }
		}
		[Description("Neutral bars")]
		[Category("Parameters")]
		public int NeutralBars
		{
			get { return neutralBars; }
			set { neutralBars = Math.Max(1, value); }
		}
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return period; }
			set { period = Math.Max(1, value); }
		}
		[Description("Period ema")]
		[Category("Parameters")]
		public int PeriodEma
		{
			get { return periodEma; }
			set { periodEma = Math.Max(1, value); }
		}
		[Description("Period lin reg")]
		[Category("Parameters")]
		public int PeriodLinReg
		{
			get { return periodLinReg; }
			set { periodLinReg = Math.Max(1, value); }
		}
		[Description("Period turbo")]
		[Category("Parameters")]
		public int PeriodTurbo
		{
			get { return periodTurbo; }
			set { periodTurbo = Math.Max(1, value); }
		}
		[Description("Side winder limit0")]
		[Category("Parameters")]
		public int SideWinderLimit0
		{
			get { return sideWinderLimit0; }
			set { sideWinderLimit0 = value; }
		}
		[Description("Side winder limit1")]
		[Category("Parameters")]
		public int SideWinderLimit1
		{
			get { return sideWinderLimit1; }
			set { sideWinderLimit1 = value; }
		}
		[Description("Side winder width")]
		[Category("Parameters")]
		public int SideWinderWidth
		{
			get { return sideWinderWidth; }
			set { sideWinderWidth = Math.Max(1, value); }
		}
		#endregion
	}
}
