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
