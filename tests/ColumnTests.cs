/*
 * Tests a market-analyzer Column over bars: its indicator methods build an indicator on the
 * column's input or on a series passed first. A repeat call with the same arguments returns the
 * same instance, and Dispose lets go of them. A reflection pass calls every public method that
 * returns an IndicatorBase with made-up arguments and checks each argument lands on the property
 * of the same name.
 */
using System;
using System.Linq;
using System.Reflection;
using NinjaTrader.Data;
using NinjaTrader.Indicator;
using NinjaTrader.MarketAnalyzer;
using Xunit;

namespace NinjaPlugins.Tests
{
	public class ColumnTests
	{
		static Column NewColumn(Bars bars)
		{
			Column column = new Column();
			column.SetUp(bars, null);
			// Moving to the last bar makes index 0 the last close.
			column.MoveToBar(bars.Count - 1);
			return column;
		}

		[Fact]
		public void ColumnHandsBackItsIndicatorOnItsInput()
		{
			Column column = NewColumn(TestHost.Closes(1, 2, 4, 8));
			// Set before the first SMA call so the test can see the indicator take the column's
			// setting.
			column.CalculateOnBarClose = false;
			SMA sma = column.SMA(3);
			// (2 + 4 + 8) / 3
			Assert.Equal(14 / 3.0, sma[0], 9);
			// The first indicator built also becomes LeadIndicator.
			Assert.Same(sma, column.SMA(3));
			Assert.Same(sma, column.LeadIndicator);
			Assert.False(sma.CalculateOnBarClose);
			// A different period or input gives a new instance, and that instance is then reused
			// too.
			Assert.NotSame(sma, column.SMA(2));
			SMA onHigh = column.SMA(column.High, 3);
			Assert.NotSame(sma, onHigh);
			Assert.Same(onHigh, column.SMA(column.High, 3));
			column.Dispose();
			Assert.Null(column.LeadIndicator);
		}

		[Fact]
		public void RocFollowsTheInputGiven()
		{
			Column column = NewColumn(TestHost.Bars(new[] { 1, 1, 1, 1, 100.0 }, new[] { 2, 2, 2, 2, 150.0 }));
			// Volume 100 to 150: 50 %, where the close doubled.
			Assert.Equal(50, column.ROC(column.Volume, 1)[0], 9);
		}

		[Fact]
		public void EveryMethodSetsItsIndicatorToTheArgumentsGiven()
		{
			Column column = NewColumn(TestHost.Closes(1, 2, 4, 8));
			// IsSpecialName drops property getters such as the one for LeadIndicator, which also
			// return indicators.
			foreach (MethodInfo method in typeof(Column).GetMethods().Where(m => !m.IsSpecialName && typeof(IndicatorBase).IsAssignableFrom(m.ReturnType)))
			{
				ParameterInfo[] parameters = method.GetParameters();
				bool withInput = parameters.Length > 0 && parameters[0].ParameterType == typeof(IDataSeries);
				// Ints get 3 + i and doubles 1.5 + i, so each argument differs from its
				// neighbours. With an input first, a second int gets 4. Any other type is taken as
				// an enum and gets its second value.
				object[] args = parameters.Select((p, i) => withInput && i == 0 ? column.Low
					: p.ParameterType == typeof(int) ? 3 + i
					: p.ParameterType == typeof(double) ? 1.5 + i
					: p.ParameterType == typeof(bool) ? true
					: Enum.GetValues(p.ParameterType).GetValue(1)).ToArray();
				IndicatorBase indicator = (IndicatorBase)method.Invoke(column, args);
				Assert.IsType(method.ReturnType, indicator);
				Assert.Same(withInput ? column.Low : column.Input, indicator.RawInput);
				for (int i = withInput ? 1 : 0; i < parameters.Length; i++)
					Assert.Equal(args[i], indicator.GetType().GetProperty(parameters[i].Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(indicator, null));
			}
			column.Dispose();
		}
	}
}
