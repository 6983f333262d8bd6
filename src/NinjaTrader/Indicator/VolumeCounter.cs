/*
 * Draws a bar's volume as a number in its own panel, either the volume itself or the cumulative
 * sum minus that volume, and optionally as a ratio to a 20-bar average. Initialize sets up one
 * plot, the font, the brush and a centred text format. Plot does the real work: it reads the
 * volume and fills the plot value. It then draws the label only when volume moves far enough from
 * the level kept in prevVol across calls.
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
				
				/// <summary>
				/// prevx stays 0 until the first draw, and Plot treats 0 or less as a reason to
				/// draw.
				/// </summary>
				private float 	prevx = 0f;
				private float	prevy = 0f;
				/// <summary>
				/// Reference level that each new volume is compared against to decide whether the
				/// label is drawn again.
				/// </summary>
				private float	prevVol = 0f;
				private float	prevVol2 = 0f;
				private double	cumVol = 0;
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
			// Every tick stores zero in the plot, and the number shown on the chart is computed
			// and drawn in Plot.
			if( ShowPercent)
				Values[0].Set(0);
			else
				Values[0].Set(0);		}
	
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
			double vol = 0;
			if(ChartControl.OwnerChart == null)
			{
				// Tick, minute or Id 1 bar types use the current bar, while other types use the
				// first bar shown on the chart.
				int idx = BarsPeriod.IsSessionTicksOrMinutes || (int)BarsPeriod.Id == 1 ? CurrentBar : ChartBars.FromIndex;
				// Clamps the index into the loaded range, so 60 with FromIndex 10 and ToIndex 50
				// becomes 50.
				idx = Math.Max(Bars.FromIndex, Math.Min(Bars.ToIndex, idx));
				Bars b = RecentChart == null ? Bars : RecentChart.ChartBars.Bars;
				vol = b.GetVolume(idx);
			}
			else
				vol = ChartControl.OwnerChart.ChartBars.Volume;
			if(CountDown)
			{
				cumVol = Calculate.Sum(Bars.Volumes, CurrentBar, 0);
				Values[0].Set(cumVol-vol);
			}
			else
				Values[0].Set( vol);
			
			if(ShowPercent)
			{
				// The average is taken at the last loaded bar. If it is zero or less, the ratio is
				// set to 0 instead of dividing, and 1500 over an average of 1000 gives 1.5.
				double avg = Calculate.Sma(Bars.Volumes,20)[Bars.ToIndex];
				if(avg>0)
					vol /= avg;
				else
					vol = 0;
			}
		
			// Draws when nothing has been drawn yet, or when volume leaves the band of 80% to 125%
			// of prevVol. With prevVol at 1000, that means below 800 or above 1250.
			if(prevx<=0 || vol> prevVol*1.25  || vol < prevVol*0.80)
			{
				// The label is centred half a bar width left of the panel's right edge and halfway
				// down the panel.
				prevx = ChartControl.PanelR - ChartControl.BarWidth /2f ;
				prevy = ChartControl.PanelV / 2f ;
				brush.Color = Plots[0].Pen.Color;
				graphics.DrawString(vol.ToString("N0"),font,brush,prevx,prevy,drawStyle);
			}
			
			// Percent mode moves prevVol halfway toward the new ratio, and absolute mode keeps the
			// highest value seen. With prevVol at 1000 and vol at 1200, this gives 1100 or 1200.
			if(ShowPercent)
				prevVol = (float) ((vol+prevVol)/2);
			else
				prevVol = (float) Math.Max(prevVol,vol);
				
		}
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
