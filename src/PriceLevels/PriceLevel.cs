/*
 * Per-price counters for one profile level: total, buy and sell counts and a score, tagged with
 * the level's price.
 */
namespace PriceLevels
{
	internal class PriceLevel
	{
		internal int Count;
		internal double Price;
		internal int BuyCount;
		internal int SellCount;
		internal int Score;

		internal PriceLevel(double price)
		{
		}

		internal void AddCount(int count)
		{
		}
	}
}
