using System;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui.Design;
using NinjaTrader.Indicator;
namespace NinjaTrader.MarketAnalyzer
{
    public partial class Column : ColumnBase
    {
		private ADX		adx;

		[WizardConditionAttribute("Indicator")]
		public ADL ADL()
		{
			return null;
		}

		public ADL ADL(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public ADX ADX(int period)
		{
			return null;
		}

		public ADX ADX(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public ADXR ADXR(int interval, int period)
		{
			return null;
		}

		public ADXR ADXR(IDataSeries input, int interval, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public APZ APZ(double bandPct, int period)
		{
			return null;
		}

		public APZ APZ(IDataSeries input, double bandPct, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public Aroon Aroon(int period)
		{
			return null;
		}

		public Aroon Aroon(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public AroonOscillator AroonOscillator(int period)
		{
			return null;
		}

		public AroonOscillator AroonOscillator(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public ATR ATR(int period)
		{
			return null;
		}

		public ATR ATR(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public BarTimer BarTimer()
		{
			return null;
		}

		public BarTimer BarTimer(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public Bollinger Bollinger(double numStdDev, int period)
		{
			return null;
		}

		public Bollinger Bollinger(IDataSeries input, double numStdDev, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public BOP BOP(int smooth)
		{
			return null;
		}

		public BOP BOP(IDataSeries input, int smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public BuySellPressure BuySellPressure()
		{
			return null;
		}

		public BuySellPressure BuySellPressure(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public BuySellVolume BuySellVolume()
		{
			return null;
		}

		public BuySellVolume BuySellVolume(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public CandleStickPattern CandleStickPattern(ChartPattern pattern, int trendStrength)
		{
			return null;
		}

		public CandleStickPattern CandleStickPattern(IDataSeries input, ChartPattern pattern, int trendStrength)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public CCI CCI(int period)
		{
			return null;
		}

		public CCI CCI(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public ChaikinMoneyFlow ChaikinMoneyFlow(int period)
		{
			return null;
		}

		public ChaikinMoneyFlow ChaikinMoneyFlow(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public ChaikinOscillator ChaikinOscillator(int fast, int slow)
		{
			return null;
		}

		public ChaikinOscillator ChaikinOscillator(IDataSeries input, int fast, int slow)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public CMO CMO(int period)
		{
			return null;
		}

		public CMO CMO(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public ConstantLines ConstantLines(double line1Value, double line2Value, double line3Value, double line4Value)
		{
			return null;
		}

		public ConstantLines ConstantLines(IDataSeries input, double line1Value, double line2Value, double line3Value, double line4Value)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public CurrentDayOHL CurrentDayOHL()
		{
			return null;
		}

		public CurrentDayOHL CurrentDayOHL(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public CustomPlotSample CustomPlotSample()
		{
			return null;
		}

		public CustomPlotSample CustomPlotSample(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public Darvas Darvas()
		{
			return null;
		}

		public Darvas Darvas(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public DM DM(int period)
		{
			return null;
		}

		public DM DM(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public DMI DMI(int period)
		{
			return null;
		}

		public DMI DMI(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public DMIndex DMIndex(int smooth)
		{
			return null;
		}

		public DMIndex DMIndex(IDataSeries input, int smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public DonchianChannel DonchianChannel(int period)
		{
			return null;
		}

		public DonchianChannel DonchianChannel(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public EaseOfMovement EaseOfMovement(int smoothing, int volumeDivisor)
		{
			return null;
		}

		public EaseOfMovement EaseOfMovement(IDataSeries input, int smoothing, int volumeDivisor)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public EMA EMA(int period)
		{
			return null;
		}

		public EMA EMA(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public FisherTransform FisherTransform(int period)
		{
			return null;
		}

		public FisherTransform FisherTransform(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public FOSC FOSC(int period)
		{
			return null;
		}

		public FOSC FOSC(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public HeikenAshi HeikenAshi()
		{
			return null;
		}

		public HeikenAshi HeikenAshi(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public HMA HMA(int period)
		{
			return null;
		}

		public HMA HMA(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public KAMA KAMA(int fast, int period, int slow)
		{
			return null;
		}

		public KAMA KAMA(IDataSeries input, int fast, int period, int slow)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public KeltnerChannel KeltnerChannel(double offsetMultiplier, int period)
		{
			return null;
		}

		public KeltnerChannel KeltnerChannel(IDataSeries input, double offsetMultiplier, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public KeyReversalDown KeyReversalDown(int period)
		{
			return null;
		}

		public KeyReversalDown KeyReversalDown(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public KeyReversalUp KeyReversalUp(int period)
		{
			return null;
		}

		public KeyReversalUp KeyReversalUp(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public LinReg LinReg(int period)
		{
			return null;
		}

		public LinReg LinReg(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public MACD MACD(int fast, int slow, int smooth)
		{
			return null;
		}

		public MACD MACD(IDataSeries input, int fast, int slow, int smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public MAMA MAMA(double fastLimit, double slowLimit)
		{
			return null;
		}

		public MAMA MAMA(IDataSeries input, double fastLimit, double slowLimit)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public MAX MAX(int period)
		{
			return null;
		}

		public MAX MAX(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public MFI MFI(int period)
		{
			return null;
		}

		public MFI MFI(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public MIN MIN(int period)
		{
			return null;
		}

		public MIN MIN(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public Momentum Momentum(int period)
		{
			return null;
		}

		public Momentum Momentum(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public NBarsDown NBarsDown(int barCount, bool barDown, bool lowerHigh, bool lowerLow)
		{
			return null;
		}

		public NBarsDown NBarsDown(IDataSeries input, int barCount, bool barDown, bool lowerHigh, bool lowerLow)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public NBarsUp NBarsUp(int barCount, bool barUp, bool higherHigh, bool higherLow)
		{
			return null;
		}

		public NBarsUp NBarsUp(IDataSeries input, int barCount, bool barUp, bool higherHigh, bool higherLow)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public OBV OBV()
		{
			return null;
		}

		public OBV OBV(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public ParabolicSAR ParabolicSAR(double acceleration, double accelerationMax, double accelerationStep)
		{
			return null;
		}

		public ParabolicSAR ParabolicSAR(IDataSeries input, double acceleration, double accelerationMax, double accelerationStep)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public Pivots Pivots(PivotRange pivotRangeType, HLCCalculationMode priorDayHLC, int width)
		{
			return null;
		}

		public Pivots Pivots(IDataSeries input, PivotRange pivotRangeType, HLCCalculationMode priorDayHLC, int width)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public PPO PPO(int fast, int slow, int smooth)
		{
			return null;
		}

		public PPO PPO(IDataSeries input, int fast, int slow, int smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public PriceAlert PriceAlert(double price, bool showTriggerLine)
		{
			return null;
		}

		public PriceAlert PriceAlert(IDataSeries input, double price, bool showTriggerLine)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public PriceOscillator PriceOscillator(int fast, int slow, int smooth)
		{
			return null;
		}

		public PriceOscillator PriceOscillator(IDataSeries input, int fast, int slow, int smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public PriorDayOHLC PriorDayOHLC()
		{
			return null;
		}

		public PriorDayOHLC PriorDayOHLC(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public Range Range()
		{
			return null;
		}

		public Range Range(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public RangeCounter RangeCounter(bool countDown)
		{
			return null;
		}

		public RangeCounter RangeCounter(IDataSeries input, bool countDown)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public RegressionChannel RegressionChannel(int period, double width)
		{
			return null;
		}

		public RegressionChannel RegressionChannel(IDataSeries input, int period, double width)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public RIND RIND(int periodQ, int smooth)
		{
			return null;
		}

		public RIND RIND(IDataSeries input, int periodQ, int smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public ROC ROC(int period)
		{
			return null;
		}

		public ROC ROC(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public RSI RSI(int period, int smooth)
		{
			return null;
		}

		public RSI RSI(IDataSeries input, int period, int smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public RSS RSS(int eMA1, int eMA2, int length)
		{
			return null;
		}

		public RSS RSS(IDataSeries input, int eMA1, int eMA2, int length)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public RVI RVI(int period)
		{
			return null;
		}

		public RVI RVI(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public SMA SMA(int period)
		{
			return null;
		}

		public SMA SMA(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public StdDev StdDev(int period)
		{
			return null;
		}

		public StdDev StdDev(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public StdError StdError(int period)
		{
			return null;
		}

		public StdError StdError(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public Stochastics Stochastics(int periodD, int periodK, int smooth)
		{
			return null;
		}

		public Stochastics Stochastics(IDataSeries input, int periodD, int periodK, int smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public StochasticsFast StochasticsFast(int periodD, int periodK)
		{
			return null;
		}

		public StochasticsFast StochasticsFast(IDataSeries input, int periodD, int periodK)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public StochRSI StochRSI(int period)
		{
			return null;
		}

		public StochRSI StochRSI(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public SUM SUM(int period)
		{
			return null;
		}

		public SUM SUM(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public Swing Swing(int strength)
		{
			return null;
		}

		public Swing Swing(IDataSeries input, int strength)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public TEMA TEMA(int period)
		{
			return null;
		}

		public TEMA TEMA(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public TickCounter TickCounter()
		{
			return null;
		}

		public TickCounter TickCounter(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public TMA TMA(int period)
		{
			return null;
		}

		public TMA TMA(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public TRIX TRIX(int period, int signalPeriod)
		{
			return null;
		}

		public TRIX TRIX(IDataSeries input, int period, int signalPeriod)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public TSF TSF(int forecast, int period)
		{
			return null;
		}

		public TSF TSF(IDataSeries input, int forecast, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public TSI TSI(int fast, int slow)
		{
			return null;
		}

		public TSI TSI(IDataSeries input, int fast, int slow)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public UltimateOscillator UltimateOscillator(int fast, int intermediate, int slow)
		{
			return null;
		}

		public UltimateOscillator UltimateOscillator(IDataSeries input, int fast, int intermediate, int slow)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VMA VMA(int period, int volatilityPeriod)
		{
			return null;
		}

		public VMA VMA(IDataSeries input, int period, int volatilityPeriod)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VOL VOL()
		{
			return null;
		}

		public VOL VOL(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VOLMA VOLMA(int period)
		{
			return null;
		}

		public VOLMA VOLMA(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeCounter VolumeCounter()
		{
			return null;
		}

		public VolumeCounter VolumeCounter(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeOscillator VolumeOscillator(int fast, int slow)
		{
			return null;
		}

		public VolumeOscillator VolumeOscillator(IDataSeries input, int fast, int slow)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeProfile VolumeProfile(int barSpacing, int transparency)
		{
			return null;
		}

		public VolumeProfile VolumeProfile(IDataSeries input, int barSpacing, int transparency)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeUpDown VolumeUpDown()
		{
			return null;
		}

		public VolumeUpDown VolumeUpDown(IDataSeries input)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VolumeZones VolumeZones(int barCount, int barSpacing, int transparency)
		{
			return null;
		}

		public VolumeZones VolumeZones(IDataSeries input, int barCount, int barSpacing, int transparency)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VROC VROC(int period, int smooth)
		{
			return null;
		}

		public VROC VROC(IDataSeries input, int period, int smooth)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public VWMA VWMA(int period)
		{
			return null;
		}

		public VWMA VWMA(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public WilliamsR WilliamsR(int period)
		{
			return null;
		}

		public WilliamsR WilliamsR(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public WMA WMA(int period)
		{
			return null;
		}

		public WMA WMA(IDataSeries input, int period)
		{
			return null;
		}

		[WizardConditionAttribute("Indicator")]
		public ZigZag ZigZag(DeviationType deviationType, double deviationValue, bool useHighLow)
		{
			return null;
		}

		public ZigZag ZigZag(IDataSeries input, DeviationType deviationType, double deviationValue, bool useHighLow)
		{
			return null;
		}


        /// <summary>
        /// If true, the indicator value(s) are only calculated at bar close. This can be usefull when request data from more than one
        /// bars period to create smoother calculations. 
        /// </summary>
        public override bool CalculateOnBarClose { get { return true; } set { } }

        /// <summary>
        /// If you use more than a single indicator within a MarketAnalyzer column, you should use this as a lead indiciator variable for sorting.
        /// </summary>
        public override NinjaTrader.Indicator.IndicatorBase LeadIndicator { get { return null; } }

        public override void Dispose() {}
    }
}
