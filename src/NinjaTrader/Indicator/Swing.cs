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
	/// The Swing indicator plots lines that represent the swing high and low points.
	/// </summary>
	[Description("The Swing indicator plots lines that represent the swing high and low points.")]
	public class Swing : Indicator
	{
		#region Variables
		private int strength = 5;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.DarkCyan, PlotStyle.Dot, "SwingHigh"));
			Add(new Plot(Color.Goldenrod, PlotStyle.Dot, "SwingLow"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The bar strength bars ago is a swing high (low) when the strength bars on each side are all lower
			// (higher); its level holds from that bar on until the next swing.
			for (int k = 0; k < 2; k++)
			{
				IDataSeries price = k == 0 ? High : Low;
				bool swing = CurrentBar >= 2 * Strength;
				for (int i = 0; swing && i <= 2 * Strength; i++)
					swing = i == Strength || (k == 0 ? price[i] < price[Strength] : price[i] > price[Strength]);
				if (swing)
					for (int i = Strength; i >= 0; i--)
						Values[k].Set(i, price[Strength]);
				else if (Values[k].ContainsValue(1))
					Values[k].Set(Values[k][1]);
			}
		}

		#region Properties
		[Description("Strength")]
		[Category("Parameters")]
		public int Strength
		{
			get { return strength; }
			set { strength = Math.Max(1, value); }
		}
		#endregion
	}
}
