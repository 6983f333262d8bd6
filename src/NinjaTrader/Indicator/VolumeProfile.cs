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
	/// Plots a horizontal histogram of volume by price.
	/// </summary>
	[Description("Plots a horizontal histogram of volume by price.")]
	public class VolumeProfile : Indicator
	{
		#region Variables
		private int barSpacing = 1;
		private int transparency = 80;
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
		[Description("Bar spacing")]
		[Category("Parameters")]
		public int BarSpacing
		{
			get { return barSpacing; }
			set { barSpacing = Math.Max(1, value); }
		}
		[Description("Transparency")]
		[Category("Parameters")]
		public int Transparency
		{
			get { return transparency; }
			set { transparency = Math.Max(0, Math.Min(100, value)); }
		}
		#endregion
	}
}
