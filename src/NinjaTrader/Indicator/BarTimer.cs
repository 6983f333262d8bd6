/*
 * Chart overlay that shows the time left in a minute-based bar on the price panel. It keeps a
 * Windows Forms timer, a font, a brush and a string format, text sizes, margins and offsets, and
 * cached status and remaining-time strings. The Plot override paints from these fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.ComponentModel;
using NinjaTrader.Data;
using NinjaTrader.Indicator;

namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Displays remaining time of minute based bar
	/// </summary>
	[Description("Displays remaining time of minute based bar")]
	public class BarTimer : Indicator
	{		
		#region Variables
		private string statusText;
		private string remainingText;
		private float textWidth;
		private float textHeight;
		private float marginX;
		private float marginY;
		private StringFormat stringFormat;
		private SolidBrush textBrush;
		private Font textFont;
		private float offsetX;
		private float offsetY;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so OnTimerTick runs on the same
		/// thread as chart painting.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		/// <summary>
		/// The host's clock runs at the time of the market data: this is how far it is from the
		/// machine's clock.
		/// </summary>
		private TimeSpan clockOffset;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			// Together these place the text on the price chart itself rather than in a separate
			// panel.
			Overlay				= true;
			DrawOnPricePanel	= true;
			CalculateOnBarClose	= false;
			textFont			= new Font("Arial", 10);
			textBrush			= new SolidBrush(Color.Black);
			stringFormat		= new StringFormat();
			stringFormat.Alignment		= StringAlignment.Far;
			stringFormat.LineAlignment	= StringAlignment.Far;
			marginX				= 5;
			marginY				= 5;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			if (timer != null || Historical)
				return;
			timer = new System.Windows.Forms.Timer();
			timer.Interval = 1000;
			timer.Tick += OnTimerTick;
			timer.Start();
		}

		protected override void OnMarketData(MarketDataEventArgs e)
		{
			clockOffset = e.Time - DateTime.Now;
		}

		/// <summary>
		/// Called to draw the visual elements
		/// </summary>
		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			if (CanDisplay())
			{
				// Bars of n minutes end on the whole multiples of n minutes of the day.
				long period = TimeSpan.FromMinutes(BarsPeriod.Value).Ticks;
				TimeSpan left = TimeSpan.FromSeconds(Math.Round(TimeSpan.FromTicks(period - CurrentTime.TimeOfDay.Ticks % period).TotalSeconds));
				remainingText = string.Format("Time remaining = {0:00}:{1:00}:{2:00}", (int)left.TotalHours, left.Minutes, left.Seconds);
			}
			graphics.DrawString(statusText ?? remainingText, textFont, textBrush, bounds.Right - marginX, bounds.Bottom - marginY, stringFormat);
		}

		private bool CanDisplay()
		{
			statusText = BarsPeriod.Id != PeriodType.Minute ? "Bar timer only works on minute based bars"
				: Historical ? "Bar timer waiting for real time data" : null;
			if (statusText != null)
				return false;
			return true;
		}

		/// <summary>
		/// Called when indicator is removed from chart
		/// </summary>
		#region Dispose
		public override void Dispose()
		{
			if (timer != null)
			{
				timer.Stop();
				timer.Dispose();
				timer = null;
			}
			base.Dispose();
		}
		#endregion

		private void OnTimerTick(object sender, EventArgs e)
		{
			if (ChartControl != null)
				ChartControl.Invalidate();
		}

		#region Properties
		private DateTime CurrentTime
		{
			get { return DateTime.Now + clockOffset; }
		}
		#endregion
	}
}
