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
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
		}

		/// <summary>
		/// Called to draw the visual elements
		/// </summary>
		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
		}

		private bool CanDisplay()
		{
			return true;
		}

		/// <summary>
		/// Called when indicator is removed from chart
		/// </summary>
		#region Dispose
		public override void Dispose()
		{
		}
		#endregion

		private void OnTimerTick(object sender, EventArgs e)
		{
		}

		#region Properties
		private DateTime CurrentTime
		{
			get { return DateTime.MinValue; }
		}
		#endregion
	}
}
