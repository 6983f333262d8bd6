using Indicators.VolumeProfile;

// This namespace holds all indicators and is required. Do not change it.
namespace NinjaTrader.Indicator
{
	/// <summary>
	/// The footprint's profile data: the calculator that collects its trades.
	/// </summary>
	internal class TpoData
	{
		internal VolumeProfileCalculator Profile;
	}
}
