/*
 * Shared option enums: profile side, action bar kind, delta calculation source and value area
 * basis.
 */
namespace NinjaTrader.Indicator
{
	public enum LeftOrRight
	{
		Right,
		Left,
		PaintVolume,
		None,
	}
	public enum ActionBarType
	{
		Continuation,
		Pullback,
	}
	public enum DeltaCalculationType
	{
		BidAsk,
		UpDownTick,
	}
	public enum ValueAreaCalculation
	{
		TPO,
		Volume,
		VWAP,
	}
}
