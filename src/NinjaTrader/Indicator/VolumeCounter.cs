/*
 * Draws a bar's volume as a number in its own panel, either the volume itself or, on volume bars,
 * the volume left to fill the bar, and optionally as a percent of a 20-bar average. Initialize sets
 * up one plot, the font, the brush and a centred text format. OnBarUpdate fills the plot value with
 * that number, and Plot draws it on each paint.
 */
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
	/// Volume with n count of each bar..
	/// </summary>
	[Description("Displays the volume count of a bar.")]
	public class VolumeCounter : Indicator
	{
		#region Variables
			// Wizard generated variables
			private bool countDown = true;
			private bool showpercent = false;
			// User defined variables (add any user defined variables below)
				private StringFormat	drawStyle;
				private SolidBrush		brush;
				private Font			font;
				
				private float 	textX = 0f;
				private float	textY = 0f;
				private float	prevVol2 = 0f;
		#endregion

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Add(new Plot(new Pen(Color.FromKnownColor(KnownColor.DarkCyan), 2), PlotStyle.Line, "Volume Count"));
			Overlay				= false;
			DisplayInDataBox	= false;
			PaintPriceMarkers	= false;
			ScaleJustification	= NinjaTrader.Gui.Chart.ScaleJustification.Left;

			drawStyle  = new StringFormat();
			drawStyle.Alignment = StringAlignment.Center;
			drawStyle.LineAlignment= StringAlignment.Center;
			
			// Brushes.Black is a shared system brush whose Color cannot be changed. A clone is
			// kept so that Plot can set its color to the plot pen.
			brush	= System.Drawing.Brushes.Black.Clone() as SolidBrush;	
			font	= new Font("Arial",8);
			
		}
	
		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			if( ShowPercent)
			{
				double avg = SMA(Volume,20)[0];
				Values[0].Set(avg > 0 ? Volume[0] * 100 / avg : 0);
			}
			else
				Values[0].Set(CountDown && BarsPeriod.Id == PeriodType.Volume ? BarsPeriod.Value - Volume[0] : Volume[0]);		}
	
		/// <summary>
		/// Draws the indicator on screen.
		/// </summary>
        /// <param name="graphics">The Graphics object used to draw the indicator.</param>
		/// <param name="bounds">The bounds or rectangular area in which this indicator will get drawn in.</param>
		/// <param name="min">The minimum value of this indicator.</param>
		/// <param name="max">The maximum value of this indicator.</param>
		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			if(Bars == null)
				return;
			double vol = Values[0][0];
			// The label is centred half a bar width left of the panel's right edge and halfway
			// down the panel.
			textX = ChartControl.PanelR - ChartControl.BarWidth /2f ;
			textY = ChartControl.PanelV / 2f ;
			brush.Color = Plots[0].Pen.Color;
			graphics.DrawString(vol.ToString("N0"),font,brush,textX,textY,drawStyle);
		}

		/// <summary>
		/// Called when indicator is removed from chart
		/// </summary>
		#region Dispose
		public override void Dispose()
		{
			if (font != null)
			{
				font.Dispose();
				brush.Dispose();
				drawStyle.Dispose();
			}
			base.Dispose();
		}
		#endregion
		#region Properties
		/// <summary>
		/// Indicates if the indicator displays remaining volume or current volume of a bar.
		/// </summary>
		[Description("Indicates if the indicator displays remaining volume or current volume of a bar.")]
		[Gui.Design.DisplayName("Count down")]
		[Category("Parameters")]
		[Gui.Design.VisualizationOnly]
		public bool CountDown
		{
			get { return countDown; }
			set { countDown = value; }
		}
		
		[Description("Shows a percent value instead of absolute value.")]
		[Gui.Design.DisplayName("Show percent")]
		[Category("Parameters")]
		[Gui.Design.VisualizationOnly]
		public bool ShowPercent
		{
			get { return showpercent; }
			set { showpercent = value; }
		}
		#endregion
	}
}
