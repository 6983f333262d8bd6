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
	/// The MESA Adaptive Moving Average (MAMA) adapts to price movement based on the rate of change of phase, with its Following Adaptive Moving Average (FAMA).
	/// </summary>
	[Description("The MESA Adaptive Moving Average (MAMA) adapts to price movement based on the rate of change of phase, with its Following Adaptive Moving Average (FAMA).")]
	public class MAMA : Indicator
	{
		#region Variables
		private DataSeries smooth;
		private DataSeries detrender;
		private DataSeries i1;
		private DataSeries q1;
		private DataSeries i2;
		private DataSeries q2;
		private DataSeries re;
		private DataSeries im;
		private DataSeries period;
		private DataSeries phase;
		private double fastLimit = 0.5;
		private double slowLimit = 0.05;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			smooth = new DataSeries(this);
			detrender = new DataSeries(this);
			i1 = new DataSeries(this);
			q1 = new DataSeries(this);
			i2 = new DataSeries(this);
			q2 = new DataSeries(this);
			re = new DataSeries(this);
			im = new DataSeries(this);
			period = new DataSeries(this);
			phase = new DataSeries(this);
			Add(new Plot(Color.Blue, "MAMA"));
			Add(new Plot(Color.Red, "FAMA"));
			Overlay = true;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// Ehlers: a Hilbert transform of the smoothed price gives its cycle's period and phase; alpha is
			// fastLimit over the phase's change, not below slowLimit. The first 6 bars start both averages at the price.
			smooth.Set(CurrentBar < 3 ? Input[0] : (4 * Input[0] + 3 * Input[1] + 2 * Input[2] + Input[3]) / 10);
			if (CurrentBar < 6)
			{
				foreach (DataSeries series in new[] { detrender, i1, q1, i2, q2, re, im, period, phase })
					series.Set(0);
				Values[0].Set(Input[0]);
				Values[1].Set(Input[0]);
				return;
			}
			detrender.Set(Hilbert(smooth));
			q1.Set(Hilbert(detrender));
			i1.Set(detrender[3]);
			i2.Set(0.2 * (i1[0] - Hilbert(q1)) + 0.8 * i2[1]);
			q2.Set(0.2 * (q1[0] + Hilbert(i1)) + 0.8 * q2[1]);
			re.Set(0.2 * (i2[0] * i2[1] + q2[0] * q2[1]) + 0.8 * re[1]);
			im.Set(0.2 * (i2[0] * q2[1] - q2[0] * i2[1]) + 0.8 * im[1]);
			double p = im[0] != 0 && re[0] != 0 ? 360 / Degrees(im[0] / re[0]) : period[1];
			p = Math.Max(6, Math.Min(50, Math.Max(0.67 * period[1], Math.Min(1.5 * period[1], p))));
			period.Set(0.2 * p + 0.8 * period[1]);
			phase.Set(i1[0] != 0 ? Degrees(q1[0] / i1[0]) : phase[1]);
			double alpha = Math.Max(SlowLimit, FastLimit / Math.Max(1, phase[1] - phase[0]));
			Values[0].Set(alpha * Input[0] + (1 - alpha) * Values[0][1]);
			Values[1].Set(0.5 * alpha * Values[0][0] + (1 - 0.5 * alpha) * Values[1][1]);
		}

		private double Hilbert(DataSeries series)
		{
			return (0.0962 * series[0] + 0.5769 * series[2] - 0.5769 * series[4] - 0.0962 * series[6]) * (0.075 * period[1] + 0.54);
		}

		private static double Degrees(double ratio)
		{
			return Math.Atan(ratio) * 180 / Math.PI;
		}

		#region Properties
		[Description("Fast limit")]
		[Category("Parameters")]
		public double FastLimit
		{
			get { return fastLimit; }
			set { fastLimit = value; }
		}
		[Description("Slow limit")]
		[Category("Parameters")]
		public double SlowLimit
		{
			get { return slowLimit; }
			set { slowLimit = value; }
		}
		#endregion
	}
}
