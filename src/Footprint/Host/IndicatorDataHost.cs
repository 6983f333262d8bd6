/*
 * Wraps a NinjaTrader indicator behind accessors for price, volume, delta and total series, a
 * lookback count, logging, series attachment and a band range. As written, every accessor returns
 * null or zero and the void members have no effect.
 */
namespace Footprint.Host {
	using NinjaTrader.Data;
	
	internal class IndicatorDataHost
	{
		/// <summary>
		/// The constructor does not assign this field, so it stays null unless other code sets it
		/// directly.
		/// </summary>
		internal NinjaTrader.Indicator.Indicator indicator;

		internal IndicatorDataHost(NinjaTrader.Indicator.Indicator ind)
		{
		}

		internal int GetLookbackBars()
		{
			return 0;
		}

		public IDataSeries GetPriceSeries()
		{
			return null;
		}

		public IDataSeries GetVolumeSeries()
		{
			return null;
		}

		public IDataSeries GetDeltaSeries()
		{
			return null;
		}

		public IDataSeries GetTotalSeries()
		{
			return null;
		}

		public void WriteLog(string direction, params object[] tags)
		{
		}

		protected void AttachSeries(DataSeries series)
		{
		}

		public void SetRange(double lowerBand, double upperBand)
		{
		}
	}
}
