/*
 * Declares a standard error indicator that exposes three band series and a period parameter. Upper
 * reads the indicator's own plot slot 0 and Lower reads slot 2, while Middle returns the
 * separately held seMid series. Callers get all three bands through one set of properties.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
#endregion

namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Standard Error shows  how near prices go around a linear regression line. The closer the prices are to the linear regression line, the stronger is the trend.
	/// </summary>
	[Description("Standard Error shows how near prices go around a linear regression line.  The closer the prices are to the linear regression line, the stronger is the trend.")]
	public class StdError : Indicator
	{
		#region Variables
			// Wizard generated variables
			private int saPeriod = 14; // Default setting for Period
			// User defined variables (add any user defined variables below)
			private DataSeries seMid;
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
		[Description("Numbers of bars used for calculations")]
		[Category("Parameters")]
		public int Period
		{
			get { return saPeriod; }
			// Clamps the period to at least 1, so a stored value of 0 or -3 becomes 1.
			set { saPeriod = Math.Max(1, value); }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public DataSeries Lower
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public DataSeries Middle
		{
			// Middle returns the seMid field rather than an entry of Values, so slot 1 of Values
			// is not what this property reads.
			get { return seMid; }
		}

		[Browsable(false)]
		[XmlIgnore()]
		public DataSeries Upper
		{
			get { return Values[0]; }
		}
		#endregion
	}
}
