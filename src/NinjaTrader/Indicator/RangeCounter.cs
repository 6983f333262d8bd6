#region Using declarations
using System.ComponentModel;                
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using NinjaTrader.Gui.Chart;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Displays the range countdown of a bar.
	/// </summary>
	[Description("Displays the range countdown of a bar.")]
	public class RangeCounter : Indicator
	{
		private bool			countDown;
		private bool			display		= true;

		private bool			longGimmick = false;

		StringFormat	fmt = new StringFormat();
		SolidBrush		brush	= new SolidBrush(Color.Black);
		private Font	font;
		float			fx, fy;
		string			fullString;
		float			barWidth;
		float			ol;
		
		#region Misc

		public RangeCounter()
		{
			fmt.Alignment	= StringAlignment.Center;

			if (ol>2)
				fullString = "-00:00:00.000";
			else
				fullString = "-00:00:00";
		}

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Overlay		= false;
			PaintPriceMarkers	= false;

			font	= new Font("Arial", 10.5f);
			Add(new Plot(Color.Transparent, "RangeCount"));

			CalculateOnBarClose = false;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			// The ticks of range the current bar has.
			int count = (int)System.Math.Round((High[0] - Low[0]) / TickSize);
			if (count > 0)
			{
				Value.Set(count);
				display = true;
			}
			else
			{
				display	= false;
			}
			
			if (CountDown)
				Value.Set(BarsPeriod.Value - count);
		}
		#endregion

		#region Plot

		public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
		{
			if (!display)
				return;
			fx = bounds.Left + bounds.Width / 2f;
			fy = bounds.Top + (bounds.Height - font.Height) / 2f;
			graphics.DrawString(Value[0].ToString(), font, brush, fx, fy, fmt);
		}
		#endregion

		/// <summary>
		/// Called when indicator is removed from chart
		/// </summary>
		#region Dispose
		public override void Dispose()
		{
			if (font != null)
				font.Dispose();
			brush.Dispose();
			fmt.Dispose();
			base.Dispose();
		}
		#endregion

		#region Properties

		[Description("Indicates if the indicator displays remaining ticks or current ticks of a bar.")]
		[Category("Parameters")]
		[Gui.Design.DisplayName("Count down")]
		[Gui.Design.VisualizationOnly]
		public bool CountDown
		{
			get { return countDown; }
			set { countDown = value; }
		}
		#endregion
	}
}
