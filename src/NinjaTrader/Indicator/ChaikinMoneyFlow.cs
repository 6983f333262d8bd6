/*
 * Chaikin Money Flow indicator set up by a Period lookback, with a private moneyFlow DataSeries
 * that stores one value per bar.
 */
using System.ComponentModel;
using NinjaTrader.Data;

namespace NinjaTrader.Indicator
{
	[Description("Chaikin Money Flow.")]
	public class ChaikinMoneyFlow : Indicator
	{
		#region Variables
		/// <summary>
		/// Has no initializer, so Period stays zero until it is set.
		/// </summary>
		private int period;
		private DataSeries moneyFlow;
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
			get{ return period;}
			set{ period=value;}
		}
		#endregion
	}
}
