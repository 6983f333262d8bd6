#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The Volume Oscillator measures volume by calculating the difference of a fast and a slow moving average of volume.  This difference shows how slow volume is moving in relation to a fast volume average.
	/// </summary>
	[Description("The Volume Oscillator measures volume by calculating the difference of a fast and a slow moving average of volume. The Volume Oscillator can provide insight into the strength or weakness of a price trend. A positive value suggests there is enough market support to continue driving price activity in the direction of the current trend. A negative value suggests there is a lack of support, that prices may begin to become stagnant or reverse.")]
	public class VolumeOscillator : Indicator
	{		
		private int fast = 12;
		private int slow = 26;

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Blue, "VolumeOscillator"));
			Add(new Line(Color.DarkGray, 0, "Zero line"));
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			Value.Set(SMA(Volume, Fast)[0] - SMA(Volume, Slow)[0]);
		}
		#region Properties
		[Description("Number of bars for fast SMA")]
		[Category("Parameters")]
		public int Fast
		{
			get { return fast; }
			set { fast = Math.Max(2, value); }
		}
		
		[Description("Number of bars for slow SMA")]
		[Category("Parameters")]
		public int Slow
		{
			get { return slow ; }
			set { slow = Math.Max(2, value); }
		}

		#endregion
	}
}
