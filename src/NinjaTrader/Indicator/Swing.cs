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
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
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
