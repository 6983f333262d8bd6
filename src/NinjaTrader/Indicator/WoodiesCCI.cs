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
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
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
