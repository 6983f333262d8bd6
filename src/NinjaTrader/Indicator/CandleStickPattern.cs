/*
 * Candlestick pattern marker. The user picks one ChartPattern and a trend strength, and the
 * indicator exposes PatternFound, its first plotted series, for matches on each bar. Drawing
 * options cover up and down arrow colors and an optional text label with its own font, color and
 * offset. An alerts flag is kept as well.
 */
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using NinjaTrader.Data;
using NinjaTrader.Indicator;

namespace NinjaTrader.Indicator
{
	[Description("Detects common candlestick patterns and marks them on the chart.")]
	public class CandleStickPattern : Indicator
	{
	
		#region Variables
		/// <summary>
		/// Defaults: a lime up arrow, white down arrows, and black 12-point Arial text, drawn
		/// because drawText starts true.
		/// </summary>
		private Color UpArrow = Color.Lime;
		private bool drawText = true;
		private ChartPattern pattern = new ChartPattern();
		private int trendStrength = 3;
		private Font textFont = new Font("Arial", 12);
		private int textMove = 7;
		private Color textColor = Color.Black;
		private Color arrowsDown = Color.White;
		private bool EnableAlerts;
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

		private void MarkPattern()
		{
		}

		#region ToString override
		/// <summary>
		/// Returns the NinjaScript string for this indicator.
		/// </summary>
		public override string ToString()
		{  
			return "";                     
		}
		#endregion

		#region PatternFound
		/// <summary>
		/// Like the other output series, this one is hidden from the property grid and from XML,
		/// and index 0 refers to the first plot.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public DataSeries PatternFound
		{
			get { return Values[0]; }
		}
		#endregion

		#region Properties
		/// <summary>
		/// Choose a candlestick pattern to chart.
		/// </summary>
		[Description("Choose a candlestick pattern to chart.")]
		[NinjaTrader.Gui.Design.DisplayNameAttribute("Chart Pattern")]
		[Category("Parameters")]
		public ChartPattern Pattern
		{
			get{ return pattern;}
			set{ pattern=value;}
		}
		[Description("Number of bars required to define a trend when a pattern requires a prevailing trend. A value of zero will disable trend requirement.")]
		[NinjaTrader.Gui.Design.DisplayNameAttribute("Trend strength")]
		[Category("Parameters")]
		public int TrendStrength
		{
			// Defaults to 3 bars, and the setter stores any value as given.
			get{ return trendStrength;}
			set{ trendStrength=value;}
		}
		#endregion
	}
}
