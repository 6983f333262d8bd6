#region Using declarations
using System;
using System.ComponentModel;
using System.Drawing;
using NinjaTrader.Cbi;
#endregion

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// Sends an alert to the alert window when a price level has been reached.
	/// </summary>
	[Description("Sends an alert to the alert window when a price level has been reached.")]
	public class PriceAlert : Indicator
	{
		private	double	price	= 200;
		private	bool	triggered;
		private	bool	fromBelow;
		private	bool	showTriggerLine;
		private	bool	alerted;
		private	int		bar		= -1;

		#region Misc

		public PriceAlert()
		{
		    triggered     = false;
		}

		/// <summary>
		/// This method is used to configure the indicator and is called once before any bar data is loaded.
		/// </summary>
		protected override void Initialize()
		{
			Overlay				= true;
			CalculateOnBarClose	= false;
		}

		/// <summary>
		/// Called on each bar update event (incoming tick)
		/// </summary>
		protected override void OnBarUpdate()
		{
			if (CurrentBar != bar)
				triggered = false;
			bar = CurrentBar;
			// Until the level is reached, the side the price comes from is where the prior bar
			// closed (the first bar's open on the first bar).
			if (!triggered)
				fromBelow = (CurrentBar > 0 ? Close[1] : Open[0]) < Price;
			if ((fromBelow && High[0] > Price) || (!fromBelow && Low[0] < Price))
			{
			    if (!triggered)
			        Alert("PriceAlertAlert" + CurrentBar, Priority.High, "High +/- Price Alert", "", 1, Color.Black, Color.Yellow);
			    
			    triggered	= true;

                if (showTriggerLine)
                    DrawLine("PriceAlertLine" + CurrentBar, 0, Price, 1, Price, Color.Black);
			}
			else
			    triggered	= false;
		}
		
		#endregion
		
		#region Properties

        [Description("The price alert level.")]
        [Category("Parameters")]
        public double Price
        {
            get
            {
                return price;
            }
            set
            {
                price = Math.Max(double.Epsilon, value);
            }
        }

        [Browsable(true)]
        [Category("Parameters")]
        [Gui.Design.DisplayName("Show trigger line")]
        public bool ShowTriggerLine
        {
            get
            {
                return showTriggerLine;
            }
            set
            {
                showTriggerLine = value;
            }
        }

        #endregion
    }
}
