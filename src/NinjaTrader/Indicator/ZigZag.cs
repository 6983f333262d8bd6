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
	/// The ZigZag indicator shows trend lines filtering out changes below a defined level.
	/// </summary>
	[Description("The ZigZag indicator shows trend lines filtering out changes below a defined level.")]
	public class ZigZag : Indicator
	{
		#region Variables
		private DeviationType deviationType = DeviationType.Points;
		private double deviationValue = 0.5;
		private bool useHighLow = false;
		private int trend;
		private int swingBar;
		private int extremeBar;
		private double swingPrice;
		private double extremePrice;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Blue, "ZigZag"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The leg runs from the last swing point to its extreme so far; trend is 1 up, -1 down, 0 before the first swing.
			double high = UseHighLow ? High[0] : Input[0], low = UseHighLow ? Low[0] : Input[0];
			if (trend == 0)
			{
				// Until then the lowest low is the swing and the highest high the extreme.
				if (CurrentBar == 0 || low < swingPrice)
				{
					swingBar = CurrentBar;
					swingPrice = low;
				}
				if (CurrentBar == 0 || high > extremePrice)
				{
					extremeBar = CurrentBar;
					extremePrice = high;
				}
				bool up = swingBar < extremeBar;
				if (swingBar == extremeBar || extremePrice - swingPrice <= Deviation(up ? swingPrice : extremePrice))
					return;
				trend = up ? 1 : -1;
				if (!up)
					(swingBar, swingPrice, extremeBar, extremePrice) = (extremeBar, extremePrice, swingBar, swingPrice);
			}
			else if (trend * ((trend > 0 ? high : low) - extremePrice) > 0)
			{
				extremeBar = CurrentBar;
				extremePrice = trend > 0 ? high : low;
			}
			else if (trend * (extremePrice - (trend > 0 ? low : high)) > Deviation(extremePrice))
			{
				swingBar = extremeBar;
				swingPrice = extremePrice;
				extremeBar = CurrentBar;
				extremePrice = trend > 0 ? low : high;
				trend = -trend;
			}
			else
				return;
			for (int i = swingBar; i <= extremeBar; i++)
				Value.Set(CurrentBar - i, swingPrice + (extremePrice - swingPrice) * (i - swingBar) / (extremeBar - swingBar));
		}

		private double Deviation(double price)
		{
			return DeviationType == DeviationType.Percent ? price * DeviationValue / 100 : DeviationValue;
		}

		#region Properties
		[Description("Deviation type")]
		[Category("Parameters")]
		public DeviationType DeviationType
		{
			get { return deviationType; }
			set { deviationType = value; }
		}
		[Description("Deviation value")]
		[Category("Parameters")]
		public double DeviationValue
		{
			get { return deviationValue; }
			set { deviationValue = value; }
		}
		[Description("Use high low")]
		[Category("Parameters")]
		public bool UseHighLow
		{
			get { return useHighLow; }
			set { useHighLow = value; }
		}
		#endregion
	}
}
