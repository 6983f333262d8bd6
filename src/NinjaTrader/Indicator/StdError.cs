/*
 * Declares a standard error indicator that exposes three band series and a period parameter. Upper
 * reads the indicator's own plot slot 0 and Lower reads slot 2, while Middle returns the
 * separately held seMid series. Callers get all three bands through one set of properties.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Data;
using NinjaTrader.Gui.Chart;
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
			Add(new Plot(Color.DarkCyan, "Upper"));
			Add(new Plot(Color.DarkCyan, "Middle"));
			Add(new Plot(Color.DarkCyan, "Lower"));
			Overlay = true;
			seMid = new DataSeries(this);
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The least-squares line over the bars there are, x counting from the oldest; its residuals'
			// sum of squares over n - 2 degrees of freedom (at least one) is the squared error.
			int n = Math.Min(Period, CurrentBar + 1);
			double meanX = (n - 1) / 2.0, meanY = SMA(Period)[0], sxy = 0, sxx = 0, sum = 0;
			for (int i = 0; i < n; i++)
			{
				sxy += (n - 1 - i - meanX) * (Input[i] - meanY);
				sxx += (n - 1 - i - meanX) * (n - 1 - i - meanX);
			}
			double slope = sxx == 0 ? 0 : sxy / sxx;
			for (int i = 0; i < n; i++)
				sum += Math.Pow(Input[i] - meanY - slope * (n - 1 - i - meanX), 2);
			double error = Math.Sqrt(sum / Math.Max(1, n - 2));
			seMid.Set(meanY + slope * meanX);
			Upper.Set(seMid[0] + error);
			Values[1].Set(seMid[0]);
			Lower.Set(seMid[0] - error);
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
