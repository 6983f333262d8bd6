/*
 * Makes the indicator library available to a market analyzer column, with one pair of factory
 * methods for each indicator type, and every method forwards to the private generic GetIndicator
 * helper. In each pair, the overload without a series argument uses the column's Input and carries
 * the wizard condition attribute. The other overload takes an explicit IDataSeries and passes the
 * same parameters. GetIndicator hands the column, the created list, the series and the boxed
 * parameters to the static Indicator.GetIndicator. The created list is the shared state:
 * LeadIndicator reads its first entry and Dispose disposes and clears it, so LeadIndicator returns
 * null after Dispose.
 */
using System;
using System.Collections.Generic;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Design;
using NinjaTrader.Indicator;
namespace NinjaTrader.MarketAnalyzer
{
    public partial class Column : ColumnBase
    {
		private ADX		adx;

		/// <summary>
		/// Only the Input-based overload of each pair carries this "Indicator" condition attribute.
		/// The explicit-series overload below it has no attributes, and the same split repeats for
		/// every indicator in the file.
		/// </summary>
		[WizardConditionAttribute("Indicator")]
		public ADL ADL()
		{
			// ADL takes no parameters, so the params array GetIndicator receives is empty (length
			// zero). The Input series is then the only value besides the indicator type that
			// reaches the static helper.
			return GetIndicator<ADL>(Input);
		}

		/// <summary>
		/// Overloads like this one take the series from the caller instead of Input. Calling
		/// ADL(Input) therefore makes exactly the same GetIndicator call as ADL().
		/// </summary>
		public ADL ADL(IDataSeries input)
		{
			// The caller's series is forwarded unchanged. Nothing here checks it for null or
			// compares it with Input, so any validation happens in the static helper.
			return GetIndicator<ADL>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public ADX ADX(int period)
		{
			// The single period is boxed into a one-element array. For example, ADX(14) passes
			// Input and { 14 } to GetIndicator. The result is returned directly and is not stored
			// in the adx field.
			return GetIndicator<ADX>(Input, period);
		}

		public ADX ADX(IDataSeries input, int period)
		{
			return GetIndicator<ADX>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public ADXR ADXR(int interval, int period)
		{
			// Arguments travel positionally in the params array, so their order is the only thing
			// that tells them apart. ADXR(10, 14) sends { 10, 14 } as interval then period, and
			// swapping the call's arguments swaps their meaning without any compile error.
			return GetIndicator<ADXR>(Input, interval, period);
		}

		public ADXR ADXR(IDataSeries input, int interval, int period)
		{
			return GetIndicator<ADXR>(input, interval, period);
		}

		[WizardConditionAttribute("Indicator")]
		public APZ APZ(double bandPct, int period)
		{
			// bandPct is declared double, so an integer literal is converted before boxing. APZ(2,
			// 20) puts a boxed 2.0 (double) and a boxed 20 (int) into args, and the array's
			// element types follow the declared parameter types.
			return GetIndicator<APZ>(Input, bandPct, period);
		}

		public APZ APZ(IDataSeries input, double bandPct, int period)
		{
			return GetIndicator<APZ>(input, bandPct, period);
		}

		[WizardConditionAttribute("Indicator")]
		public Aroon Aroon(int period)
		{
			return GetIndicator<Aroon>(Input, period);
		}

		public Aroon Aroon(IDataSeries input, int period)
		{
			return GetIndicator<Aroon>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public AroonOscillator AroonOscillator(int period)
		{
			return GetIndicator<AroonOscillator>(Input, period);
		}

		public AroonOscillator AroonOscillator(IDataSeries input, int period)
		{
			return GetIndicator<AroonOscillator>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public ATR ATR(int period)
		{
			// Like the other single-period factories, this yields args of length one. ATR(Input,
			// 14) and ATR(14) produce identical calls.
			return GetIndicator<ATR>(Input, period);
		}

		public ATR ATR(IDataSeries input, int period)
		{
			return GetIndicator<ATR>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public BarTimer BarTimer()
		{
			// BarTimer is another parameterless indicator, so only the type argument and the Input
			// series distinguish this request.
			return GetIndicator<BarTimer>(Input);
		}

		public BarTimer BarTimer(IDataSeries input)
		{
			return GetIndicator<BarTimer>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public Bollinger Bollinger(double numStdDev, int period)
		{
			// The double comes first and the int second, the same order as APZ. Bollinger(2, 20)
			// gives args { 2.0, 20 }.
			return GetIndicator<Bollinger>(Input, numStdDev, period);
		}

		public Bollinger Bollinger(IDataSeries input, double numStdDev, int period)
		{
			return GetIndicator<Bollinger>(input, numStdDev, period);
		}

		[WizardConditionAttribute("Indicator")]
		public BOP BOP(int smooth)
		{
			return GetIndicator<BOP>(Input, smooth);
		}

		public BOP BOP(IDataSeries input, int smooth)
		{
			return GetIndicator<BOP>(input, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public BuySellPressure BuySellPressure()
		{
			return GetIndicator<BuySellPressure>(Input);
		}

		public BuySellPressure BuySellPressure(IDataSeries input)
		{
			return GetIndicator<BuySellPressure>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public BuySellVolume BuySellVolume()
		{
			return GetIndicator<BuySellVolume>(Input);
		}

		public BuySellVolume BuySellVolume(IDataSeries input)
		{
			return GetIndicator<BuySellVolume>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public CandleStickPattern CandleStickPattern(ChartPattern pattern, int trendStrength)
		{
			// The ChartPattern enum value is boxed as an object alongside the int trend strength.
			// The array therefore mixes an enum and an int in that fixed order.
			return GetIndicator<CandleStickPattern>(Input, pattern, trendStrength);
		}

		public CandleStickPattern CandleStickPattern(IDataSeries input, ChartPattern pattern, int trendStrength)
		{
			// Same forwarding as the Input overload above, with the caller's series replacing
			// Input. The argument order, pattern then trendStrength, is unchanged.
			return GetIndicator<CandleStickPattern>(input, pattern, trendStrength);
		}

		[WizardConditionAttribute("Indicator")]
		public CCI CCI(int period)
		{
			return GetIndicator<CCI>(Input, period);
		}

		public CCI CCI(IDataSeries input, int period)
		{
			return GetIndicator<CCI>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public ChaikinMoneyFlow ChaikinMoneyFlow(int period)
		{
			return GetIndicator<ChaikinMoneyFlow>(Input, period);
		}

		public ChaikinMoneyFlow ChaikinMoneyFlow(IDataSeries input, int period)
		{
			return GetIndicator<ChaikinMoneyFlow>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public ChaikinOscillator ChaikinOscillator(int fast, int slow)
		{
			// fast precedes slow in args. ChaikinOscillator(3, 10) sends { 3, 10 }, and reversing
			// them would send the larger value in the fast position.
			return GetIndicator<ChaikinOscillator>(Input, fast, slow);
		}

		public ChaikinOscillator ChaikinOscillator(IDataSeries input, int fast, int slow)
		{
			return GetIndicator<ChaikinOscillator>(input, fast, slow);
		}

		[WizardConditionAttribute("Indicator")]
		public CMO CMO(int period)
		{
			return GetIndicator<CMO>(Input, period);
		}

		public CMO CMO(IDataSeries input, int period)
		{
			return GetIndicator<CMO>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public ConstantLines ConstantLines(double line1Value, double line2Value, double line3Value, double line4Value)
		{
			// All four line values are declared double. ConstantLines(1, 2, 3, 4) therefore boxes
			// 1.0, 2.0, 3.0 and 4.0, and an array of length four reaches the helper.
			return GetIndicator<ConstantLines>(Input, line1Value, line2Value, line3Value, line4Value);
		}

		public ConstantLines ConstantLines(IDataSeries input, double line1Value, double line2Value, double line3Value, double line4Value)
		{
			return GetIndicator<ConstantLines>(input, line1Value, line2Value, line3Value, line4Value);
		}

		[WizardConditionAttribute("Indicator")]
		public CurrentDayOHL CurrentDayOHL()
		{
			// No parameters beyond the series, so args is empty.
			return GetIndicator<CurrentDayOHL>(Input);
		}

		public CurrentDayOHL CurrentDayOHL(IDataSeries input)
		{
			return GetIndicator<CurrentDayOHL>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public CustomPlotSample CustomPlotSample()
		{
			return GetIndicator<CustomPlotSample>(Input);
		}

		public CustomPlotSample CustomPlotSample(IDataSeries input)
		{
			return GetIndicator<CustomPlotSample>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public Darvas Darvas()
		{
			return GetIndicator<Darvas>(Input);
		}

		public Darvas Darvas(IDataSeries input)
		{
			return GetIndicator<Darvas>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public DM DM(int period)
		{
			return GetIndicator<DM>(Input, period);
		}

		public DM DM(IDataSeries input, int period)
		{
			return GetIndicator<DM>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public DMI DMI(int period)
		{
			return GetIndicator<DMI>(Input, period);
		}

		public DMI DMI(IDataSeries input, int period)
		{
			return GetIndicator<DMI>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public DMIndex DMIndex(int smooth)
		{
			return GetIndicator<DMIndex>(Input, smooth);
		}

		public DMIndex DMIndex(IDataSeries input, int smooth)
		{
			return GetIndicator<DMIndex>(input, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public DonchianChannel DonchianChannel(int period)
		{
			return GetIndicator<DonchianChannel>(Input, period);
		}

		public DonchianChannel DonchianChannel(IDataSeries input, int period)
		{
			return GetIndicator<DonchianChannel>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public EaseOfMovement EaseOfMovement(int smoothing, int volumeDivisor)
		{
			// smoothing comes before volumeDivisor in the array. EaseOfMovement(14, 10000) sends {
			// 14, 10000 }.
			return GetIndicator<EaseOfMovement>(Input, smoothing, volumeDivisor);
		}

		public EaseOfMovement EaseOfMovement(IDataSeries input, int smoothing, int volumeDivisor)
		{
			return GetIndicator<EaseOfMovement>(input, smoothing, volumeDivisor);
		}

		[WizardConditionAttribute("Indicator")]
		public EMA EMA(int period)
		{
			// A period-only factory. EMA(Input, 20) and EMA(20) reach GetIndicator identically.
			return GetIndicator<EMA>(Input, period);
		}

		public EMA EMA(IDataSeries input, int period)
		{
			return GetIndicator<EMA>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public FisherTransform FisherTransform(int period)
		{
			return GetIndicator<FisherTransform>(Input, period);
		}

		public FisherTransform FisherTransform(IDataSeries input, int period)
		{
			return GetIndicator<FisherTransform>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public FOSC FOSC(int period)
		{
			return GetIndicator<FOSC>(Input, period);
		}

		public FOSC FOSC(IDataSeries input, int period)
		{
			return GetIndicator<FOSC>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public HeikenAshi HeikenAshi()
		{
			// Parameterless, so only the type and the Input series travel to the helper.
			return GetIndicator<HeikenAshi>(Input);
		}

		public HeikenAshi HeikenAshi(IDataSeries input)
		{
			return GetIndicator<HeikenAshi>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public HMA HMA(int period)
		{
			return GetIndicator<HMA>(Input, period);
		}

		public HMA HMA(IDataSeries input, int period)
		{
			return GetIndicator<HMA>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public KAMA KAMA(int fast, int period, int slow)
		{
			// The order here is fast, period, slow, with period in the middle. KAMA(2, 10, 30)
			// sends { 2, 10, 30 }, so an indicator expecting period first would read 2 as the
			// period.
			return GetIndicator<KAMA>(Input, fast, period, slow);
		}

		public KAMA KAMA(IDataSeries input, int fast, int period, int slow)
		{
			return GetIndicator<KAMA>(input, fast, period, slow);
		}

		[WizardConditionAttribute("Indicator")]
		public KeltnerChannel KeltnerChannel(double offsetMultiplier, int period)
		{
			// offsetMultiplier is a double placed before the int period. KeltnerChannel(1.5, 10)
			// sends { 1.5, 10 }.
			return GetIndicator<KeltnerChannel>(Input, offsetMultiplier, period);
		}

		public KeltnerChannel KeltnerChannel(IDataSeries input, double offsetMultiplier, int period)
		{
			return GetIndicator<KeltnerChannel>(input, offsetMultiplier, period);
		}

		[WizardConditionAttribute("Indicator")]
		public KeyReversalDown KeyReversalDown(int period)
		{
			return GetIndicator<KeyReversalDown>(Input, period);
		}

		public KeyReversalDown KeyReversalDown(IDataSeries input, int period)
		{
			return GetIndicator<KeyReversalDown>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public KeyReversalUp KeyReversalUp(int period)
		{
			return GetIndicator<KeyReversalUp>(Input, period);
		}

		public KeyReversalUp KeyReversalUp(IDataSeries input, int period)
		{
			return GetIndicator<KeyReversalUp>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public LinReg LinReg(int period)
		{
			return GetIndicator<LinReg>(Input, period);
		}

		public LinReg LinReg(IDataSeries input, int period)
		{
			return GetIndicator<LinReg>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public MACD MACD(int fast, int slow, int smooth)
		{
			// Three ints in fast, slow, smooth order. MACD(12, 26, 9) sends { 12, 26, 9 }.
			return GetIndicator<MACD>(Input, fast, slow, smooth);
		}

		public MACD MACD(IDataSeries input, int fast, int slow, int smooth)
		{
			return GetIndicator<MACD>(input, fast, slow, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public MAMA MAMA(double fastLimit, double slowLimit)
		{
			// Both limits are doubles. MAMA(0.5, 0.05) sends { 0.5, 0.05 }, fastLimit first.
			return GetIndicator<MAMA>(Input, fastLimit, slowLimit);
		}

		public MAMA MAMA(IDataSeries input, double fastLimit, double slowLimit)
		{
			return GetIndicator<MAMA>(input, fastLimit, slowLimit);
		}

		[WizardConditionAttribute("Indicator")]
		public MAX MAX(int period)
		{
			return GetIndicator<MAX>(Input, period);
		}

		public MAX MAX(IDataSeries input, int period)
		{
			return GetIndicator<MAX>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public MFI MFI(int period)
		{
			return GetIndicator<MFI>(Input, period);
		}

		public MFI MFI(IDataSeries input, int period)
		{
			return GetIndicator<MFI>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public MIN MIN(int period)
		{
			return GetIndicator<MIN>(Input, period);
		}

		public MIN MIN(IDataSeries input, int period)
		{
			return GetIndicator<MIN>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public Momentum Momentum(int period)
		{
			return GetIndicator<Momentum>(Input, period);
		}

		public Momentum Momentum(IDataSeries input, int period)
		{
			return GetIndicator<Momentum>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public NBarsDown NBarsDown(int barCount, bool barDown, bool lowerHigh, bool lowerLow)
		{
			// One int followed by three bools in a fixed order. NBarsDown(3, true, false, false)
			// sends { 3, true, false, false }, and the flags can only be told apart by their
			// position.
			return GetIndicator<NBarsDown>(Input, barCount, barDown, lowerHigh, lowerLow);
		}

		public NBarsDown NBarsDown(IDataSeries input, int barCount, bool barDown, bool lowerHigh, bool lowerLow)
		{
			return GetIndicator<NBarsDown>(input, barCount, barDown, lowerHigh, lowerLow);
		}

		[WizardConditionAttribute("Indicator")]
		public NBarsUp NBarsUp(int barCount, bool barUp, bool higherHigh, bool higherLow)
		{
			// The mirror of NBarsDown, with barUp, higherHigh and higherLow as the three bool
			// slots after barCount.
			return GetIndicator<NBarsUp>(Input, barCount, barUp, higherHigh, higherLow);
		}

		public NBarsUp NBarsUp(IDataSeries input, int barCount, bool barUp, bool higherHigh, bool higherLow)
		{
			return GetIndicator<NBarsUp>(input, barCount, barUp, higherHigh, higherLow);
		}

		[WizardConditionAttribute("Indicator")]
		public OBV OBV()
		{
			return GetIndicator<OBV>(Input);
		}

		public OBV OBV(IDataSeries input)
		{
			return GetIndicator<OBV>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public ParabolicSAR ParabolicSAR(double acceleration, double accelerationMax, double accelerationStep)
		{
			// Three doubles: the start value, the maximum, and the step. ParabolicSAR(0.02, 0.2,
			// 0.02) sends { 0.02, 0.2, 0.02 }, where the first and last values are equal, so only
			// position separates them.
			return GetIndicator<ParabolicSAR>(Input, acceleration, accelerationMax, accelerationStep);
		}

		public ParabolicSAR ParabolicSAR(IDataSeries input, double acceleration, double accelerationMax, double accelerationStep)
		{
			return GetIndicator<ParabolicSAR>(input, acceleration, accelerationMax, accelerationStep);
		}

		[WizardConditionAttribute("Indicator")]
		public Pivots Pivots(PivotRange pivotRangeType, HLCCalculationMode priorDayHLC, int width)
		{
			// Two enum values and an int are boxed together, PivotRange first, then
			// HLCCalculationMode, then width.
			return GetIndicator<Pivots>(Input, pivotRangeType, priorDayHLC, width);
		}

		public Pivots Pivots(IDataSeries input, PivotRange pivotRangeType, HLCCalculationMode priorDayHLC, int width)
		{
			return GetIndicator<Pivots>(input, pivotRangeType, priorDayHLC, width);
		}

		[WizardConditionAttribute("Indicator")]
		public PPO PPO(int fast, int slow, int smooth)
		{
			return GetIndicator<PPO>(Input, fast, slow, smooth);
		}

		public PPO PPO(IDataSeries input, int fast, int slow, int smooth)
		{
			return GetIndicator<PPO>(input, fast, slow, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public PriceAlert PriceAlert(double price, bool showTriggerLine)
		{
			// A double price followed by a bool. PriceAlert(100, true) boxes 100.0 and true.
			return GetIndicator<PriceAlert>(Input, price, showTriggerLine);
		}

		public PriceAlert PriceAlert(IDataSeries input, double price, bool showTriggerLine)
		{
			return GetIndicator<PriceAlert>(input, price, showTriggerLine);
		}

		[WizardConditionAttribute("Indicator")]
		public PriceOscillator PriceOscillator(int fast, int slow, int smooth)
		{
			return GetIndicator<PriceOscillator>(Input, fast, slow, smooth);
		}

		public PriceOscillator PriceOscillator(IDataSeries input, int fast, int slow, int smooth)
		{
			return GetIndicator<PriceOscillator>(input, fast, slow, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public PriorDayOHLC PriorDayOHLC()
		{
			return GetIndicator<PriorDayOHLC>(Input);
		}

		public PriorDayOHLC PriorDayOHLC(IDataSeries input)
		{
			return GetIndicator<PriorDayOHLC>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public Range Range()
		{
			// Range is parameterless here, so args is empty and only Input accompanies the type.
			return GetIndicator<Range>(Input);
		}

		public Range Range(IDataSeries input)
		{
			return GetIndicator<Range>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public RangeCounter RangeCounter(bool countDown)
		{
			return GetIndicator<RangeCounter>(Input, countDown);
		}

		public RangeCounter RangeCounter(IDataSeries input, bool countDown)
		{
			return GetIndicator<RangeCounter>(input, countDown);
		}

		[WizardConditionAttribute("Indicator")]
		public RegressionChannel RegressionChannel(int period, double width)
		{
			// The int period comes before the double width here, the reverse of Bollinger and
			// KeltnerChannel. RegressionChannel(20, 2) sends { 20, 2.0 }.
			return GetIndicator<RegressionChannel>(Input, period, width);
		}

		public RegressionChannel RegressionChannel(IDataSeries input, int period, double width)
		{
			return GetIndicator<RegressionChannel>(input, period, width);
		}

		[WizardConditionAttribute("Indicator")]
		public RIND RIND(int periodQ, int smooth)
		{
			return GetIndicator<RIND>(Input, periodQ, smooth);
		}

		public RIND RIND(IDataSeries input, int periodQ, int smooth)
		{
			return GetIndicator<RIND>(input, periodQ, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public ROC ROC(int period)
		{
			return GetIndicator<ROC>(Input, period);
		}

		public ROC ROC(IDataSeries input, int period)
		{
			return GetIndicator<ROC>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public RSI RSI(int period, int smooth)
		{
			// Both ints, period then smooth. RSI(14, 3) sends { 14, 3 }.
			return GetIndicator<RSI>(Input, period, smooth);
		}

		public RSI RSI(IDataSeries input, int period, int smooth)
		{
			return GetIndicator<RSI>(input, period, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public RSS RSS(int eMA1, int eMA2, int length)
		{
			// The two eMA values come before length. RSS(10, 40, 5) sends { 10, 40, 5 }.
			return GetIndicator<RSS>(Input, eMA1, eMA2, length);
		}

		public RSS RSS(IDataSeries input, int eMA1, int eMA2, int length)
		{
			return GetIndicator<RSS>(input, eMA1, eMA2, length);
		}

		[WizardConditionAttribute("Indicator")]
		public RVI RVI(int period)
		{
			return GetIndicator<RVI>(Input, period);
		}

		public RVI RVI(IDataSeries input, int period)
		{
			return GetIndicator<RVI>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public SMA SMA(int period)
		{
			return GetIndicator<SMA>(Input, period);
		}

		public SMA SMA(IDataSeries input, int period)
		{
			return GetIndicator<SMA>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public StdDev StdDev(int period)
		{
			return GetIndicator<StdDev>(Input, period);
		}

		public StdDev StdDev(IDataSeries input, int period)
		{
			return GetIndicator<StdDev>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public StdError StdError(int period)
		{
			return GetIndicator<StdError>(Input, period);
		}

		public StdError StdError(IDataSeries input, int period)
		{
			return GetIndicator<StdError>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public Stochastics Stochastics(int periodD, int periodK, int smooth)
		{
			// periodD precedes periodK, so Stochastics(7, 14, 3) sends D = 7, K = 14, smooth = 3
			// in that order.
			return GetIndicator<Stochastics>(Input, periodD, periodK, smooth);
		}

		public Stochastics Stochastics(IDataSeries input, int periodD, int periodK, int smooth)
		{
			return GetIndicator<Stochastics>(input, periodD, periodK, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public StochasticsFast StochasticsFast(int periodD, int periodK)
		{
			// The same D-then-K order as Stochastics, without the smooth value, so the array has
			// two elements.
			return GetIndicator<StochasticsFast>(Input, periodD, periodK);
		}

		public StochasticsFast StochasticsFast(IDataSeries input, int periodD, int periodK)
		{
			return GetIndicator<StochasticsFast>(input, periodD, periodK);
		}

		[WizardConditionAttribute("Indicator")]
		public StochRSI StochRSI(int period)
		{
			return GetIndicator<StochRSI>(Input, period);
		}

		public StochRSI StochRSI(IDataSeries input, int period)
		{
			return GetIndicator<StochRSI>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public SUM SUM(int period)
		{
			return GetIndicator<SUM>(Input, period);
		}

		public SUM SUM(IDataSeries input, int period)
		{
			return GetIndicator<SUM>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public Swing Swing(int strength)
		{
			// A single int strength. Swing(5) sends { 5 }.
			return GetIndicator<Swing>(Input, strength);
		}

		public Swing Swing(IDataSeries input, int strength)
		{
			return GetIndicator<Swing>(input, strength);
		}

		[WizardConditionAttribute("Indicator")]
		public TEMA TEMA(int period)
		{
			return GetIndicator<TEMA>(Input, period);
		}

		public TEMA TEMA(IDataSeries input, int period)
		{
			return GetIndicator<TEMA>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public TickCounter TickCounter()
		{
			return GetIndicator<TickCounter>(Input);
		}

		public TickCounter TickCounter(IDataSeries input)
		{
			return GetIndicator<TickCounter>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public TMA TMA(int period)
		{
			return GetIndicator<TMA>(Input, period);
		}

		public TMA TMA(IDataSeries input, int period)
		{
			return GetIndicator<TMA>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public TRIX TRIX(int period, int signalPeriod)
		{
			// period then signalPeriod. TRIX(14, 3) sends { 14, 3 }.
			return GetIndicator<TRIX>(Input, period, signalPeriod);
		}

		public TRIX TRIX(IDataSeries input, int period, int signalPeriod)
		{
			return GetIndicator<TRIX>(input, period, signalPeriod);
		}

		[WizardConditionAttribute("Indicator")]
		public TSF TSF(int forecast, int period)
		{
			// forecast comes before period. TSF(3, 20) sends { 3, 20 }, so the larger value sits
			// second.
			return GetIndicator<TSF>(Input, forecast, period);
		}

		public TSF TSF(IDataSeries input, int forecast, int period)
		{
			return GetIndicator<TSF>(input, forecast, period);
		}

		[WizardConditionAttribute("Indicator")]
		public TSI TSI(int fast, int slow)
		{
			return GetIndicator<TSI>(Input, fast, slow);
		}

		public TSI TSI(IDataSeries input, int fast, int slow)
		{
			return GetIndicator<TSI>(input, fast, slow);
		}

		[WizardConditionAttribute("Indicator")]
		public UltimateOscillator UltimateOscillator(int fast, int intermediate, int slow)
		{
			// Three ints in fast, intermediate, slow order. UltimateOscillator(7, 14, 28) sends {
			// 7, 14, 28 }.
			return GetIndicator<UltimateOscillator>(Input, fast, intermediate, slow);
		}

		public UltimateOscillator UltimateOscillator(IDataSeries input, int fast, int intermediate, int slow)
		{
			return GetIndicator<UltimateOscillator>(input, fast, intermediate, slow);
		}

		[WizardConditionAttribute("Indicator")]
		public VMA VMA(int period, int volatilityPeriod)
		{
			return GetIndicator<VMA>(Input, period, volatilityPeriod);
		}

		public VMA VMA(IDataSeries input, int period, int volatilityPeriod)
		{
			return GetIndicator<VMA>(input, period, volatilityPeriod);
		}

		[WizardConditionAttribute("Indicator")]
		public VOL VOL()
		{
			return GetIndicator<VOL>(Input);
		}

		public VOL VOL(IDataSeries input)
		{
			return GetIndicator<VOL>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public VOLMA VOLMA(int period)
		{
			return GetIndicator<VOLMA>(Input, period);
		}

		public VOLMA VOLMA(IDataSeries input, int period)
		{
			return GetIndicator<VOLMA>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeCounter VolumeCounter()
		{
			return GetIndicator<VolumeCounter>(Input);
		}

		public VolumeCounter VolumeCounter(IDataSeries input)
		{
			return GetIndicator<VolumeCounter>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeOscillator VolumeOscillator(int fast, int slow)
		{
			return GetIndicator<VolumeOscillator>(Input, fast, slow);
		}

		public VolumeOscillator VolumeOscillator(IDataSeries input, int fast, int slow)
		{
			return GetIndicator<VolumeOscillator>(input, fast, slow);
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeProfile VolumeProfile(int barSpacing, int transparency)
		{
			// barSpacing then transparency, both ints.
			return GetIndicator<VolumeProfile>(Input, barSpacing, transparency);
		}

		public VolumeProfile VolumeProfile(IDataSeries input, int barSpacing, int transparency)
		{
			return GetIndicator<VolumeProfile>(input, barSpacing, transparency);
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeUpDown VolumeUpDown()
		{
			return GetIndicator<VolumeUpDown>(Input);
		}

		public VolumeUpDown VolumeUpDown(IDataSeries input)
		{
			return GetIndicator<VolumeUpDown>(input);
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeZones VolumeZones(int barCount, int barSpacing, int transparency)
		{
			// barCount precedes the two display ints. VolumeZones(10, 1, 80) sends { 10, 1, 80 }.
			return GetIndicator<VolumeZones>(Input, barCount, barSpacing, transparency);
		}

		public VolumeZones VolumeZones(IDataSeries input, int barCount, int barSpacing, int transparency)
		{
			return GetIndicator<VolumeZones>(input, barCount, barSpacing, transparency);
		}

		[WizardConditionAttribute("Indicator")]
		public VROC VROC(int period, int smooth)
		{
			return GetIndicator<VROC>(Input, period, smooth);
		}

		public VROC VROC(IDataSeries input, int period, int smooth)
		{
			return GetIndicator<VROC>(input, period, smooth);
		}

		[WizardConditionAttribute("Indicator")]
		public VWMA VWMA(int period)
		{
			return GetIndicator<VWMA>(Input, period);
		}

		public VWMA VWMA(IDataSeries input, int period)
		{
			return GetIndicator<VWMA>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public WilliamsR WilliamsR(int period)
		{
			return GetIndicator<WilliamsR>(Input, period);
		}

		public WilliamsR WilliamsR(IDataSeries input, int period)
		{
			return GetIndicator<WilliamsR>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public WMA WMA(int period)
		{
			return GetIndicator<WMA>(Input, period);
		}

		public WMA WMA(IDataSeries input, int period)
		{
			return GetIndicator<WMA>(input, period);
		}

		[WizardConditionAttribute("Indicator")]
		public ZigZag ZigZag(DeviationType deviationType, double deviationValue, bool useHighLow)
		{
			// An enum, a double and a bool are boxed in that order. ZigZag(type, 0.5, true) sends
			// { type, 0.5, true }.
			return GetIndicator<ZigZag>(Input, deviationType, deviationValue, useHighLow);
		}

		public ZigZag ZigZag(IDataSeries input, DeviationType deviationType, double deviationValue, bool useHighLow)
		{
			// The final explicit-series overload follows the same pattern as every other pair,
			// forwarding the caller's series in place of Input.
			return GetIndicator<ZigZag>(input, deviationType, deviationValue, useHighLow);
		}


        /// <summary>
        /// If true, the indicator value(s) are only calculated at bar close. This can be usefull when request data from more than one
        /// bars period to create smoother calculations. 
        /// </summary>
        public override bool CalculateOnBarClose { get { return calculateOnBarClose; } set { calculateOnBarClose = value; } }

        /// <summary>
        /// If you use more than a single indicator within a MarketAnalyzer column, you should use this as a lead indiciator variable for sorting.
        /// </summary>
        public override NinjaTrader.Indicator.IndicatorBase LeadIndicator { get { return created.Count > 0 ? created[0] : null; } }

        /// <summary>
        /// Disposes every indicator recorded in created, then empties the list. After this call
        /// LeadIndicator returns null, and a second call loops over nothing.
        /// </summary>
        public override void Dispose()
        {
            // Iterates the live list. If one indicator's Dispose throws, the loop stops, the later
            // entries are not disposed, and the Clear below is skipped.
            foreach (NinjaTrader.Indicator.IndicatorBase indicator in created)
                indicator.Dispose();
            // Clearing only after the loop matters, because removing items inside the foreach
            // would make the enumerator throw InvalidOperationException.
            created.Clear();
        }

        /// <summary>
        /// Backing value for CalculateOnBarClose. It starts as true, so bar-close calculation is on
        /// unless a caller sets the property to false.
        /// </summary>
        private bool calculateOnBarClose = true;
        /// <summary>
        /// The list is readonly, so its reference never changes, but its contents do. GetIndicator
        /// hands it to the static helper, LeadIndicator reads index 0, and Dispose disposes and
        /// clears it. Whatever entry sits first becomes the lead indicator.
        /// </summary>
        private readonly List<NinjaTrader.Indicator.IndicatorBase> created = new List<NinjaTrader.Indicator.IndicatorBase>();

        /// <summary>
        /// T must derive from IndicatorBase and have a public parameterless constructor. Every
        /// factory above funnels through here with its parameters boxed positionally into args.
        /// </summary>
        private T GetIndicator<T>(IDataSeries input, params object[] args) where T : NinjaTrader.Indicator.IndicatorBase, new()
        {
            // Passes this column, the shared created list, the chosen series and the argument
            // array to the static Indicator.GetIndicator, and returns its result typed as T.
            return NinjaTrader.Indicator.Indicator.GetIndicator<T>(this, created, input, args);
        }
    }
}
