/*
 * Aroon indicator with two plots, Up and Down, over a Period lookback that defaults to 20 bars.
 * Initialize adds the plots in order, and that order decides which Values index each property
 * reads: Up is Values[0] and Down is Values[1].
 */
using System.Drawing;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using NinjaTrader.Cbi;
using NinjaTrader.Gui.Chart;

namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The Aroon Indicator was developed by Tushar Chande. Its comprised of two plots one measuring the number of periods since the most recent x-period high (Aroon Up) and the other measuring the number of periods since the most recent x-period low (Aroon Down).
	/// </summary>
	[Description("The Aroon Indicator was developed by Tushar Chande. Its comprised of two plots one measuring the number of periods since the most recent x-period high (Aroon Up) and the other measuring the number of periods since the most recent x-period low (Aroon Down).")]
	public class Aroon : Indicator
	{
		#region Variables
		private int period = 20; // Default setting for Period
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			// Added first, so this blue plot's data lives at Values[0].
			Add(new Plot(Color.Blue, "Up"));
			Add(new Plot(Color.Red, "Down"));
			// Overlay false draws the plots in their own panel instead of over the price bars.
			// PriceTypeSupported lets the user pick which bar price the indicator takes as input.
			Overlay				= false;
			PriceTypeSupported	= true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			int back = Math.Min(Period, CurrentBar), n = Math.Max(1, back), sinceHigh = 0, sinceLow = 0;
			for (int i = 1; i <= back; i++)
			{
				if (High[i] > High[sinceHigh])
					sinceHigh = i;
				if (Low[i] < Low[sinceLow])
					sinceLow = i;
			}
			Up.Set(100.0 * (n - sinceHigh) / n);
			Down.Set(100.0 * (n - sinceLow) / n);
		}

		#region Properties

		#region Up

		[Browsable(false)]
		[XmlIgnore()]
		public DataSeries Up
		{
			get { return Values[0]; }
		}

		#endregion

		#region Down

		[Browsable(false)]
		[XmlIgnore()]
		public DataSeries Down
		{
			// Index 1 matches the second Add call in Initialize, so reordering those calls would
			// swap the two series.
			get { return Values[1]; }
		}
		#endregion

		#region Period
		/// <summary>
		/// </summary>
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get{ return period;}
			set{ period=value;}
		}
		#endregion

		#endregion
	}
}
