/*
 * Defines a family of chart studies, each a subclass of the platform's Indicator with Initialize
 * and OnBarUpdate overrides; the platform calls Initialize once for setup and then OnBarUpdate
 * once per bar. Each study keeps its settings in public properties over private fields. Their
 * Description and Category attributes label and group them in the property grid, and because they
 * lack XmlIgnore they are saved and restored with the indicator through XML serialization. Output
 * series are read-only properties that return a fixed slot of the inherited Values array, so the
 * slot order ties each name to its plot. Pivots also overrides Plot and keeps GDI+ objects and
 * session data as instance state, and no class shares state with another.
 */
namespace NinjaTrader.Indicator
{
    using NinjaTrader.Data;
    using NinjaTrader.Gui.Chart;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Xml.Serialization;

    /// <summary>
    /// Period, Fast and Slow are stored independently, so nothing here checks that Fast is shorter
    /// than Slow or that any of them is positive.
    /// </summary>
    [Description("Developed by Perry Kaufman, this indicator is an EMA using an Efficiency Ratio to modify the smoothing constant, which ranges from a minimum of Fast Length to a maximum of Slow Length. Since this moving average is adaptive it tends to follow prices more closely than other MA's.")]
    public class KAMA : Indicator
    {
        private int period = 10;
        private int fast = 2;
        private int slow = 30;
        /// <summary>
        /// A private DataSeries that is not one of the exposed outputs, so only this class can read
        /// or write it.
        /// </summary>
        private DataSeries diffSeries;

        protected override void Initialize()
        {
            Add(new Plot(Color.Blue, "KAMA"));
            Overlay = true;
            diffSeries = new DataSeries(this);
        }

        protected override void OnBarUpdate()
        {
            diffSeries.Set(CurrentBar == 0 ? 0 : Math.Abs(Input[0] - Input[1]));
            if (CurrentBar == 0)
            {
                Value.Set(Input[0]);
                return;
            }
            double noise = SUM(diffSeries, Period)[0];
            double er = noise == 0 ? 0 : Math.Abs(Input[0] - Input[Math.Min(Period, CurrentBar)]) / noise;
            double fastSc = 2.0 / (Math.Max(1, Fast) + 1), slowSc = 2.0 / (Math.Max(1, Slow) + 1);
            double sc = Math.Pow(er * (fastSc - slowSc) + slowSc, 2);
            Value.Set(Value[1] + sc * (Input[0] - Value[1]));
        }

        [Description("Fast Length."), Category("Parameters")]
        public int Fast
        {
            get
            {
                return this.fast;
            }
            // Stores the value as given. XML deserialization also goes through setters, so logic
            // added here runs both for grid edits and when saved settings are read back.
            set
            {
                this.fast = value;
            }
        }

        [Description("Number of bars used for calculations."), Category("Parameters")]
        public int Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }

        [Description("Slow Length."), Category("Parameters")]
        public int Slow
        {
            get
            {
                return this.slow;
            }
            set
            {
                this.slow = value;
            }
        }
    }

    /// <summary>
    /// KeyReversalDown and KeyReversalUp mirror each other with the same single Period setting, so
    /// their members line up one for one.
    /// </summary>
    [Description("Returns a value of 1 when the current close is less than the prior close after penetrating the highest high of the last n bars.")]
    public class KeyReversalDown : Indicator
    {
        private int period = 1;

        protected override void Initialize()
        {
            Add(new Plot(Color.Red, PlotStyle.Bar, "KeyReversalDown"));
        }

        protected override void OnBarUpdate()
        {
            Value.Set(CurrentBar > 0 && High[0] > MAX(High, Period)[1] && Close[0] < Close[1] ? 1 : 0);
        }

        [Category("Parameters"), Description("Look back period.")]
        public int Period
        {
            get
            {
                return this.period;
            }
            set
            {
                // Any int is accepted, including zero or a negative look-back, because no range
                // check is made here.
                this.period = value;
            }
        }
    }

    [Description("Returns a value of 1 when the current close is greater than the prior close after penetrating the lowest low of the last n bars.")]
    public class KeyReversalUp : Indicator
    {
        private int period = 1;

        protected override void Initialize()
        {
            Add(new Plot(Color.Green, PlotStyle.Bar, "KeyReversalUp"));
        }

        protected override void OnBarUpdate()
        {
            Value.Set(CurrentBar > 0 && Low[0] < MIN(Low, Period)[1] && Close[0] > Close[1] ? 1 : 0);
        }

        [Category("Parameters"), Description("Look back period.")]
        public int Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }
    }

    /// <summary>
    /// LinReg, MAX, MIN and Momentum share this shape of a single int Period with no output
    /// properties of their own beyond the inherited Values.
    /// </summary>
    [Description("The Linear Regression is an indicator that 'predicts' the value of a security's price.")]
    public class LinReg : Indicator
    {
        private int period = 14;

        protected override void Initialize()
        {
            Add(new Plot(Color.Orange, "LinReg"));
            Overlay = true;
        }

        protected override void OnBarUpdate()
        {
            // Least squares over the last n values, x counting bars from the oldest; the line's
            // value at the current bar.
            int n = Math.Max(1, Math.Min(Period, CurrentBar + 1));
            double sumX = 0, sumY = 0, sumXY = 0, sumX2 = 0;
            for (int i = 0; i < n; i++)
            {
                int x = n - 1 - i;
                sumX += x;
                sumY += Input[i];
                sumXY += x * Input[i];
                sumX2 += x * x;
            }
            double divisor = n * sumX2 - sumX * sumX;
            double slope = divisor == 0 ? 0 : (n * sumXY - sumX * sumY) / divisor;
            Value.Set((sumY - slope * sumX) / n + slope * (n - 1));
        }

        [Description("Numbers of bars used for calculations"), Category("Parameters")]
        public int Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }
    }

    /// <summary>
    /// Three int settings and three output series. Fast and Slow are stored separately, so nothing
    /// here keeps Fast below Slow or Smooth above zero.
    /// </summary>
    [Description("The MACD (Moving Average Convergence/Divergence) is a trend following momentum indicator that shows the relationship between two moving averages of prices.")]
    public class MACD : Indicator
    {
        private int smooth = 9;
        private int fast = 12;
        private int slow = 26;
        /// <summary>
        /// fastEma and slowEma are private series held apart from the three outputs in Values, so
        /// callers cannot reach them.
        /// </summary>
        private DataSeries fastEma;
        private DataSeries slowEma;

        protected override void Initialize()
        {
            Add(new Plot(Color.Green, "Macd"));
            Add(new Plot(Color.Navy, PlotStyle.Bar, "Diff"));
            Add(new Plot(Color.DarkViolet, "Avg"));
            Add(new Line(Color.DarkGray, 0, "Zero line"));
            fastEma = new DataSeries(this);
            slowEma = new DataSeries(this);
        }

        protected override void OnBarUpdate()
        {
            fastEma.Set(EMA(Fast)[0]);
            slowEma.Set(EMA(Slow)[0]);
            Default.Set(fastEma[0] - slowEma[0]);
            Avg.Set(EMA(Default, Smooth)[0]);
            Diff.Set(Default[0] - Avg[0]);
        }

        /// <summary>
        /// Avg reads slot 2, Diff slot 1 and Default slot 0. The index is a plot's position in
        /// Values, so reordering plots without changing these indexes would swap the series each
        /// name returns. Browsable(false) hides the series from the grid and XmlIgnore keeps it out
        /// of saved settings.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public DataSeries Avg
        {
            get
            {
                return this.Values[2];
            }
        }

        [Browsable(false), XmlIgnore]
        public DataSeries Default
        {
            get
            {
                return this.Values[0];
            }
        }

        [XmlIgnore, Browsable(false)]
        public DataSeries Diff
        {
            get
            {
                return this.Values[1];
            }
        }

        [Description("Number of bars for fast EMA"), Category("Parameters")]
        public int Fast
        {
            get
            {
                return this.fast;
            }
            set
            {
                this.fast = value;
            }
        }

        [Description("Number of bars for slow EMA"), Category("Parameters")]
        public int Slow
        {
            get
            {
                return this.slow;
            }
            set
            {
                this.slow = value;
            }
        }

        [Description("Number of bars for smoothing"), Category("Parameters")]
        public int Smooth
        {
            get
            {
                return this.smooth;
            }
            set
            {
                this.smooth = value;
            }
        }
    }

    [Description("The Maximum shows the maximum of the last n bars.")]
    public class MAX : Indicator
    {
        private int period = 14;

        protected override void Initialize()
        {
            Add(new Plot(Color.Green, "MAX"));
            Overlay = true;
        }

        protected override void OnBarUpdate()
        {
            double value = Input[0];
            for (int i = 1; i < Math.Min(Period, CurrentBar + 1); i++)
                value = Math.Max(value, Input[i]);
            Value.Set(value);
        }

        [Category("Parameters"), Description("Numbers of bars used for calculations")]
        public int Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }
    }

    [Description("The MFI (Money Flow Index) is a momentum indicator that measures the strength of money flowing in and out of a security.")]
    public class MFI : Indicator
    {
        private int period = 14;
        /// <summary>
        /// negativeFlow and positiveFlow are a private pair of series, and neither is exposed
        /// through a property.
        /// </summary>
        private DataSeries negativeFlow;
        private DataSeries positiveFlow;

        protected override void Initialize()
        {
            Add(new Plot(Color.Orange, "MFI"));
            Add(new Line(Color.DarkViolet, 20, "Lower"));
            Add(new Line(Color.YellowGreen, 80, "Upper"));
            negativeFlow = new DataSeries(this);
            positiveFlow = new DataSeries(this);
        }

        protected override void OnBarUpdate()
        {
            double change = CurrentBar == 0 ? 0 : Typical[0] - Typical[1];
            positiveFlow.Set(change > 0 ? Typical[0] * Volume[0] : 0);
            negativeFlow.Set(change < 0 ? Typical[0] * Volume[0] : 0);
            double up = SUM(positiveFlow, Period)[0], down = SUM(negativeFlow, Period)[0];
            Value.Set(up + down == 0 ? 50 : 100 * up / (up + down));
        }

        [Category("Parameters"), Description("Numbers of bars used for calculations")]
        public int Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }
    }

    [Description("The Minimum shows the minimum of the last n bars.")]
    public class MIN : Indicator
    {
        private int period = 14;

        protected override void Initialize()
        {
            Add(new Plot(Color.Red, "MIN"));
            Overlay = true;
        }

        protected override void OnBarUpdate()
        {
            double value = Input[0];
            for (int i = 1; i < Math.Min(Period, CurrentBar + 1); i++)
                value = Math.Min(value, Input[i]);
            Value.Set(value);
        }

        [Category("Parameters"), Description("Numbers of bars used for calculations")]
        public int Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }
    }

    [Description("The Momentum indicator measures the amount that a security's price has changed over a given time span.")]
    public class Momentum : Indicator
    {
        private int period = 14;

        protected override void Initialize()
        {
            Add(new Plot(Color.Green, "Momentum"));
            Add(new Line(Color.DarkViolet, 0, "Zero line"));
        }

        protected override void OnBarUpdate()
        {
            Value.Set(Input[0] - Input[Math.Min(Period, CurrentBar)]);
        }

        [Category("Parameters"), Description("Numbers of bars used for calculations")]
        public int Period
        {
            get
            {
                return this.period;
            }
            set
            {
                this.period = value;
            }
        }
    }

    /// <summary>
    /// Has no settings, so every instance is configured alike and differs only by the bars it is
    /// attached to.
    /// </summary>
    [Description("OBV (On Balance Volume) is a running total of volume. It shows if volume is flowing into or out of a security. When the security closes higher than the previous close, all of the day's volume is considered up-volume. When the security closes lower than the previous close, all of the day's volume is considered down-volume.")]
    public class OBV : Indicator
    {
        protected override void Initialize()
        {
            Add(new Plot(Color.Blue, "OBV"));
        }

        protected override void OnBarUpdate()
        {
            if (CurrentBar == 0)
                Value.Set(0);
            else
                Value.Set(Value[1] + (Close[0] > Close[1] ? Volume[0] : Close[0] < Close[1] ? -Volume[0] : 0));
        }
    }

    [Description("Parabolic SAR")]
    public class ParabolicSAR : Indicator
    {
        /// <summary>
        /// These three doubles back the settings below and accept fractional values. Any value is
        /// stored, including an initial acceleration above AccelerationMax.
        /// </summary>
        private double acceleration = 0.02;
        private double accelerationStep = 0.02;
        private double accelerationMax = 0.2;
        /// <summary>
        /// isLong, extremePoint and accelerationFactor sit behind no property, so they are neither
        /// shown in the grid nor saved. Each call for a bar starts from their values at the end of
        /// the bar before, which the three fields below keep while the bar updates tick by tick.
        /// </summary>
        private bool isLong;
        private double extremePoint;
        private double accelerationFactor;
        private int stateBar = -1;
        private bool priorIsLong;
        private double priorExtremePoint;
        private double priorAccelerationFactor;

        protected override void Initialize()
        {
            Add(new Plot(Color.Orange, PlotStyle.Dot, "ParabolicSAR"));
            Overlay = true;
        }

        protected override void OnBarUpdate()
        {
            if (CurrentBar == 0)
            {
                // Starts long at the first bar's low.
                isLong = true;
                extremePoint = High[0];
                accelerationFactor = Acceleration;
                Value.Set(Low[0]);
                return;
            }
            if (CurrentBar != stateBar)
            {
                stateBar = CurrentBar;
                priorIsLong = isLong;
                priorExtremePoint = extremePoint;
                priorAccelerationFactor = accelerationFactor;
            }
            isLong = priorIsLong;
            extremePoint = priorExtremePoint;
            accelerationFactor = priorAccelerationFactor;
            double sar = Value[1] + accelerationFactor * (extremePoint - Value[1]);
            int back = Math.Min(2, CurrentBar);
            // The stop never goes inside the prior two bars' range.
            sar = isLong ? Math.Min(sar, Math.Min(Low[1], Low[back])) : Math.Max(sar, Math.Max(High[1], High[back]));
            if (isLong ? Low[0] < sar : High[0] > sar)
            {
                // Reversal: the stop jumps to the trend's extreme point.
                isLong = !isLong;
                sar = extremePoint;
                extremePoint = isLong ? High[0] : Low[0];
                accelerationFactor = Acceleration;
            }
            else if (isLong ? High[0] > extremePoint : Low[0] < extremePoint)
            {
                extremePoint = isLong ? High[0] : Low[0];
                accelerationFactor = Math.Min(accelerationFactor + AccelerationStep, AccelerationMax);
            }
            Value.Set(sar);
        }

        [Category("Parameters"), Description("The initial acceleration factor")]
        public double Acceleration
        {
            get
            {
                return this.acceleration;
            }
            set
            {
                this.acceleration = value;
            }
        }

        /// <summary>
        /// Gui.Design.DisplayName swaps the property name for a spaced label in the grid.
        /// Acceleration has no such attribute, so it shows under its own name.
        /// </summary>
        [Category("Parameters"), Description("The acceleration step factor"), Gui.Design.DisplayName("Acceleration step")]
        public double AccelerationStep
        {
            get
            {
                return this.accelerationStep;
            }
            set
            {
                this.accelerationStep = value;
            }
        }

        [Category("Parameters"), Description("The maximum acceleration"), Gui.Design.DisplayName("Acceleration max")]
        public double AccelerationMax
        {
            get
            {
                return this.accelerationMax;
            }
            set
            {
                this.accelerationMax = value;
            }
        }
    }

    [Description("Pivot Points.")]
    public class Pivots : Indicator
    {
        /// <summary>
        /// The two enum-typed settings; being public properties without XmlIgnore, both are saved
        /// with the indicator.
        /// </summary>
        private PivotRange pivotRangeType;
        private HLCCalculationMode priorDayHlc;
        /// <summary>
        /// StringFormat, SolidBrush and Font all implement IDisposable, so these GDI+ objects,
        /// including every element of brushes, are owned by this instance for their lifetime.
        /// </summary>
        private StringFormat stringFormatFar;
        private StringFormat stringFormatNear;
        private SolidBrush textBrush;
        private Font textFont;
        private SolidBrush[] brushes;
        private double currentClose;
        /// <summary>
        /// DateTime fields hold DateTime.MinValue until assigned, so any real bar date compared
        /// with them before the first assignment is always different.
        /// </summary>
        private DateTime cacheSessionDate;
        private DateTime cacheSessionEnd;
        private DateTime currentDate;
        private double currentHigh;
        private double currentLow;
        /// <summary>
        /// dailyBars is a Bars object held apart from the chart's own bars. The three bool flags
        /// below all start false and errorMessage starts null.
        /// </summary>
        private Bars dailyBars;
        private string errorMessage;
        /// <summary>
        /// Both text measurements start at 0 until assigned.
        /// </summary>
        private float textHeight;
        private float textWidth;
        private bool existsDailyData;
        private bool isDailyDataLoaded;
        private bool isInitialized;
        /// <summary>
        /// pp through s3 keep one level each as plain doubles, separate from the output series, and
        /// all start at 0.0.
        /// </summary>
        private double pp;
        private double r1;
        private double r2;
        private double r3;
        private double s1;
        private double s2;
        private double s3;
        /// <summary>
        /// If the user-defined high, low and close are left unset, all three are 0.0.
        /// </summary>
        private double userDefinedClose;
        private double userDefinedHigh;
        private double userDefinedLow;
        private int width = 20;

        protected override void Initialize()
        {
            this.Add(new Plot(Color.Red, "R1"));
            this.Add(new Plot(Color.Red, "R2"));
            this.Add(new Plot(Color.Red, "R3"));
            this.Add(new Plot(Color.Blue, "PP"));
            this.Add(new Plot(Color.Green, "S1"));
            this.Add(new Plot(Color.Green, "S2"));
            this.Add(new Plot(Color.Green, "S3"));
            this.Overlay = true;
            this.textFont = new Font("Arial", 8);
            this.brushes = new SolidBrush[7];
            for (int i = 0; i < 7; i++)
                this.brushes[i] = new SolidBrush(this.Plots[i].Pen.Color);
        }

        /// <summary>
        /// On the first bar of each period the levels come from the prior period's high, low and
        /// close: those the chart's bars made (the day's bars for DailyBars too, as the daily bars
        /// are built from the same data), or the user defined ones.
        /// </summary>
        protected override void OnBarUpdate()
        {
            DateTime date = this.PeriodStart(this.Time[0]);
            if (date != this.currentDate)
            {
                if (this.priorDayHlc == HLCCalculationMode.UserDefinedValues)
                    this.SetLevels(this.userDefinedHigh, this.userDefinedLow, this.userDefinedClose);
                else if (this.currentDate != DateTime.MinValue)
                    this.SetLevels(this.currentHigh, this.currentLow, this.currentClose);
                this.currentDate = date;
                this.currentHigh = this.High[0];
                this.currentLow = this.Low[0];
            }
            this.currentHigh = Math.Max(this.currentHigh, this.High[0]);
            this.currentLow = Math.Min(this.currentLow, this.Low[0]);
            this.currentClose = this.Close[0];
            if (!this.isInitialized)
                return;
            this.R1.Set(this.r1);
            this.R2.Set(this.r2);
            this.R3.Set(this.r3);
            this.PP.Set(this.pp);
            this.S1.Set(this.s1);
            this.S2.Set(this.s2);
            this.S3.Set(this.s3);
        }

        private DateTime PeriodStart(DateTime time)
        {
            if (this.pivotRangeType == PivotRange.Weekly)
                return time.Date.AddDays(-(int)time.DayOfWeek);
            if (this.pivotRangeType == PivotRange.Monthly)
                return new DateTime(time.Year, time.Month, 1);
            return time.Date;
        }

        private void SetLevels(double high, double low, double close)
        {
            this.pp = (high + low + close) / 3;
            this.r1 = 2 * this.pp - low;
            this.s1 = 2 * this.pp - high;
            this.r2 = this.pp + (high - low);
            this.s2 = this.pp - (high - low);
            this.r3 = high + 2 * (this.pp - low);
            this.s3 = low - 2 * (high - this.pp);
            this.isInitialized = true;
        }

        /// <summary>
        /// Overrides the platform's drawing hook: graphics draws within bounds, and min and max are
        /// the value range of the panel being drawn.
        /// </summary>
        public override void Plot(Graphics graphics, Rectangle bounds, double min, double max)
        {
            int last = Math.Min(this.ChartControl.LastBarPainted, this.CurrentBar);
            int x0 = this.ChartControl.GetXByBarIdx(last - this.width + 1) - this.ChartControl.BarSpace / 2;
            int x1 = this.ChartControl.GetXByBarIdx(last) + this.ChartControl.BarSpace / 2;
            for (int i = 0; i < this.Values.Count; i++)
            {
                if (!this.Values[i].ContainsValue(this.CurrentBar - last))
                    continue;
                int y = ChartControl.GetYByValue(bounds, min, max, this.Values[i].GetValueAt(last));
                graphics.DrawLine(this.Plots[i].Pen, x0, y, x1, y);
                graphics.DrawString(this.Plots[i].Name, this.textFont, this.brushes[i], x0, y - this.textFont.Height);
            }
        }

        [Description("Type of period for pivot points."), Category("Parameters")]
        public PivotRange PivotRangeType
        {
            get
            {
                return this.pivotRangeType;
            }
            set
            {
                this.pivotRangeType = value;
            }
        }

        /// <summary>
        /// Values slots run R1, R2 and R3 in 0 to 2, PP in 3, then S1, S2 and S3 in 4 to 6. Each
        /// property hardcodes its index, so inserting a plot shifts every later name.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public DataSeries PP
        {
            get
            {
                return this.Values[3];
            }
        }

        [Description("Approach for calculation the prior day HLC values."), Category("Parameters")]
        public HLCCalculationMode PriorDayHLC
        {
            get
            {
                return this.priorDayHlc;
            }
            set
            {
                this.priorDayHlc = value;
            }
        }

        [Browsable(false), XmlIgnore]
        public DataSeries R1
        {
            get
            {
                return this.Values[0];
            }
        }

        [Browsable(false), XmlIgnore]
        public DataSeries R2
        {
            get
            {
                return this.Values[1];
            }
        }

        [XmlIgnore, Browsable(false)]
        public DataSeries R3
        {
            get
            {
                return this.Values[2];
            }
        }

        [XmlIgnore, Browsable(false)]
        public DataSeries S1
        {
            get
            {
                return this.Values[4];
            }
        }

        [XmlIgnore, Browsable(false)]
        public DataSeries S2
        {
            get
            {
                return this.Values[5];
            }
        }

        [XmlIgnore, Browsable(false)]
        public DataSeries S3
        {
            get
            {
                return this.Values[6];
            }
        }

        /// <summary>
        /// All three user-defined properties must share this exact category string, leading
        /// carriage return included, to appear in one group. The string differs from Parameters, so
        /// they show apart from the other settings.
        /// </summary>
        [Category("\rUser defined values"), Description("User defined prior session close value used for pivots calculation.")]
        public double UserDefinedClose
        {
            get
            {
                return this.userDefinedClose;
            }
            set
            {
                this.userDefinedClose = value;
            }
        }

        [Category("\rUser defined values"), Description("User defined prior session high value used for pivots calculation.")]
        public double UserDefinedHigh
        {
            get
            {
                return this.userDefinedHigh;
            }
            set
            {
                this.userDefinedHigh = value;
            }
        }

        [Description("User defined prior session low value used for pivots calculation."), Category("\rUser defined values")]
        public double UserDefinedLow
        {
            get
            {
                return this.userDefinedLow;
            }
            set
            {
                this.userDefinedLow = value;
            }
        }

        /// <summary>
        /// Stored as given; a zero or negative width is not rejected here.
        /// </summary>
        [Description("Width of the pivot lines as # of bars."), Category("Parameters")]
        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }
    }
}
