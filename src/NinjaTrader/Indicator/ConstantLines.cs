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
	/// Plots lines at user defined values.
	/// </summary>
	[Description("Plots lines at user defined values.")]
	public class ConstantLines : Indicator
	{
		#region Variables
		private double line1Value = 0;
		private double line2Value = 0;
		private double line3Value = 0;
		private double line4Value = 0;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(Color.Blue, "Line1"));
			Add(new Plot(Color.Green, "Line2"));
			Add(new Plot(Color.Gray, "Line3"));
			Add(new Plot(Color.Red, "Line4"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			Values[0].Set(Line1Value);
			Values[1].Set(Line2Value);
			Values[2].Set(Line3Value);
			Values[3].Set(Line4Value);
		}

		#region Properties
		[Description("Line1 value")]
		[Category("Parameters")]
		public double Line1Value
		{
			get { return line1Value; }
			set { line1Value = value; }
		}
		[Description("Line2 value")]
		[Category("Parameters")]
		public double Line2Value
		{
			get { return line2Value; }
			set { line2Value = value; }
		}
		[Description("Line3 value")]
		[Category("Parameters")]
		public double Line3Value
		{
			get { return line3Value; }
			set { line3Value = value; }
		}
		[Description("Line4 value")]
		[Category("Parameters")]
		public double Line4Value
		{
			get { return line4Value; }
			set { line4Value = value; }
		}
		#endregion
	}
}
