/*
 * Tick filter whose OnTick returns true, so every tick passes through.
 */
namespace NinjaTrader.Data
{
	public class DefaultTickFilter : TickFilter
	{
		private int tickCount;

		public override bool OnTick()
		{
			return true;
		}
	}
}
