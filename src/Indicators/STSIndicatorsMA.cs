/*
 * Computes a step moving average on price bars and a commodity channel index (CCI), and registers
 * cached factory methods for both. For the step average, OnBarUpdate asks StepSizeCalc for a step
 * in units of TickSize × TenthPip. That step is either fixed or taken from weighted bar ranges.
 * StepMACalc then moves a price band that ratchets only in the trend direction and returns a level
 * one step inside it. ColorMode decides which level is plotted and how the plot and bars are
 * colored, while a second plot carries +1, -1 or 0. The CCI divides the typical price's distance
 * from its SMA by 0.015 times the mean absolute deviation.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;

using System.ComponentModel.DataAnnotations;   // Required for DisplayAttribute


using System.Windows.Media;

using System.Linq;
using System.Windows;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.NinjaScript;
#endregion

using NinjaTrader.Gui.Tools;


using NinjaTrader.Core.FloatingPoint;


namespace NinjaTrader.NinjaScript.Indicators
{
    /// <summary>
    /// Step moving average overlay: plot 0 draws the level, and plot 1 (Val) reports whether that
    /// level rose, fell or stayed flat on each bar.
    /// </summary>
    public class StepMaV73Beltazo : Indicator
    {
        private int    lastbar    = 0;
        private int    startbar   = 0;
        private int    lastcalcbar= 0;
        private int    lastBar    = 0;        
        private int    firstBar   = 0;
        private int    b          = 0;
        private double trunc      = 0;
        /// <summary>
        /// Set true by GetPrecision when the instrument name starts with ZB or ZN, and never set
        /// back to false.
        /// </summary>
        private bool   Treasury   = false;
        private string priceMarker= "";
        private string Nn         = "";
        
        private double hValue = 0.0;
        private int    fraction = 0;
        private decimal fractional;
        
		private int         plot0Width = 3;
        private PlotStyle   plot0Style = PlotStyle.Line;
        private DashStyleHelper	dash0Style = DashStyleHelper.Solid;
		
        private Brush downColor = Brushes.Red;
        private Brush upColor   = Brushes.Blue;
        private Brush neutralColor = Brushes.Yellow;
        
        private Brush barColorUp   = Brushes.Lime;
        private Brush barColorDown = Brushes.Red;
        private Brush barColorNeutral = Brushes.Gold;

        private Brush candleOutlineUp   = Brushes.Green;
        private Brush candleOutlineDown = Brushes.Crimson;
        private Brush candleOutlineNeutral = Brushes.Orange;
        
        /// <summary>
        /// Plotted level kept between bars; in ColorMode 1 it keeps the previous bar's value
        /// whenever the trend is 0.
        /// </summary>
        private double buffer = 0.0;
        private bool paintBars = false;
        private bool candles = false;

        /// <summary>
        /// Chooses equal (SMA) or linear weights when StepSizeCalc averages bar ranges; unset, it
        /// holds the enum's first member, SMA.
        /// </summary>
        private ELTENIA_MAAverageType2 WiAverageType;

        private int iLength = 10;
        /// <summary>
        /// Fixed step that StepSizeCalc multiplies by Kv; 0 switches to the range-based step
        /// instead.
        /// </summary>
        private int iStepSize = 11;
        /// <summary>
        /// Multiplier on TickSize giving the price of one step unit, e.g. TickSize 0.25 with
        /// TenthPip 2 makes one unit 0.5.
        /// </summary>
        private int iTenthPip = 2;
        private double iPercentage = 0.0;
        private double iKv = 0.4;
        private bool iHighLow = true;
        private int iColorMode = 2;

        /// <summary>
        /// vATR0 is the latest weighted range. vATRmax and vATRmin start at -100000 and 1000000, so
        /// the first vATR0 inside that span replaces both; afterwards they keep the widest extremes
        /// seen since load.
        /// </summary>
        private double vATR0 = 0.0;
        private double vATRmax = -100000;
        private double vATRmin = 1000000;
        
        private Series<double> sUp;
        private Series<double> sDn;
        /// <summary>
        /// Upper and lower band edges per bar; StepMACalc tests the close against the previous
        /// bar's edges and ratchets them by trend.
        /// </summary>
        private Series<double> sSMax;
        private Series<double> sSMin;
        /// <summary>
        /// Trend per bar: 1 up, -1 down, otherwise carried from the bar before.
        /// </summary>
        private Series<double> sTrend;
        
        /// <summary>
        /// precisionstring holds precision+1 zeros cut from the ten-character zerostring; precision
        /// is the most decimal places seen in a close.
        /// </summary>
        private string precisionstring = "";
        private string zerostring      = "0000000000";
        private int precision          = 0;
        /// <summary>
        /// Copy of plot 0 that GetMinMaxValues scans for the scale range.
        /// </summary>
        private Series<double> main;
        /// <summary>
        /// First bar processed past the warm-up; GetPrecision runs on it and on the next four bars.
        /// </summary>
        private int lastrefreshbar     = 0;
        private bool init              = false;

        /// <summary>
        /// Plot 1 values: +1 when plot 0 rose, -1 when it fell, 0 otherwise.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore()]
        public Series<double> Val
        {get { return Values[1]; }}
        
        /// <summary>
        /// Exposes the trend series from StepMACalc, which can differ from the plot direction in
        /// Val.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]	
        public Series<double> Direction
        {
            get 
            { 
                return sTrend; 
            }
        }
        
        [Display(Name="Line Width", Description="Line Width for Plot", GroupName = "Plot Attributes")]
        public int Plot0Width
        {
      		get 
      		{
	      		return plot0Width;
      		}
      		
		    set 
				{
      			plot0Width = Math.Max(1, value);
				}
        }
        
        [Display(Name="PlotStyle", Description="PlotStyle for Plot", GroupName = "Plot Attributes")]
        public PlotStyle Plot0Style
        {
      		get
      		{
	      		return plot0Style;
      		}
      		
		    set
				{
      			plot0Style = value;
				}
        }
        
        [Display(Name="DashStyle", Description="DashStyleHelper for Plot", GroupName = "Plot Attributes")]
        public DashStyleHelper Dash0Style
        {
      		get
      		{
	      		return dash0Style;
      		}
      		
		    set
				{
      			dash0Style = value;
				}
        }

        [XmlIgnore()]
        [Display(Description="Color for Neutral Plot", GroupName = "Plots-Colors")]
        public Brush ColorNeutral
        { 
            get { return neutralColor; }
            set { neutralColor = value; }
        }  
        
        /// <summary>
        /// String form of ColorNeutral that is saved, since the Brush property itself is XmlIgnore;
        /// the other ...Serialize properties follow the same pattern.
        /// </summary>
        [Browsable(false)]
        public string ColorNeutralSerialize 
        {
            get { return Serialize.BrushToString(neutralColor); }
            set { neutralColor = Serialize.StringToBrush(value); }
        }
        
        [XmlIgnore()]
        [Display(Description="Color for IsFalling Plot", GroupName = "Plots-Colors")]
        public Brush ColorIsFalling
        { 
            get { return downColor; }
            set { downColor = value; }
        }

        [Browsable(false)]
        public string ColorIsFallingSerialize 
        {
            get { return Serialize.BrushToString(downColor); }
            set { downColor = Serialize.StringToBrush(value); }
        }
        
        [XmlIgnore()]
        [Display(Description="Color for IsRising Plot", GroupName = "Plots-Colors")]
        public Brush ColorIsRising
        { 
            get { return upColor; }
            set { upColor = value; }
        }

        [Browsable(false)]
        public string ColorIsRisingSerialize 
        {
            get { return Serialize.BrushToString(upColor); }
            set { upColor = Serialize.StringToBrush(value); }
        }
        
        [NinjaScriptProperty]
        [Display(Description="iLength", GroupName = "Parameters")]
        public int Length
        {
            get { return iLength; }
            // Clamped to at least 1; this is both the warm-up bar count and the number of past
            // bars the range-based step averages.
            set { iLength = Math.Max(1, value); } 
        }

        [NinjaScriptProperty]
        [Display(Description="iStepSize", GroupName = "Parameters")]
        public int StepSize
        {
            get { return iStepSize; }
            // Clamped to 0 or more, and 0 selects the range-based step.
            set { iStepSize = Math.Max(0, value); } 
        }
	     
        [Display(Description="TenthPip. Set to 10 for MBT users, otherwise 1", GroupName = "Parameters")]
	     [NinjaScriptProperty]
        public int TenthPip
        {
            get { return iTenthPip; }
            set { iTenthPip = Math.Max(1, value); }
        }
        
        [Display(Description="Moving Average Type", GroupName = "Parameters")]
        [NinjaScriptProperty]
        public ELTENIA_MAAverageType2 MAType
        {
            get { return WiAverageType; }
            set { WiAverageType = value; }
        }

        [NinjaScriptProperty]
        [Display(Description="iKv", GroupName = "Parameters")]
        public double Kv
        {
            get { return iKv; }
            set { iKv = Math.Max(0, value); } 
        }

        [Display(Description="iPercentage", GroupName = "Parameters")]
        [NinjaScriptProperty]
        public double Percentage
        {
            get { return iPercentage; }
            // Not clamped, so a negative percent shifts the level down instead of up.
            set { iPercentage = value; } 
        }

        [Display(Description="iHighLow", GroupName = "Parameters")]
        [NinjaScriptProperty]	    
	     public bool HighLow
        {
            // True builds the band from Low and High, false from Close alone.
            get { return iHighLow; }
            set { iHighLow = value; }
        }

        [Display(Description="iColorMode (1, 2 or 3)", GroupName = "Parameters")]
	     [NinjaScriptProperty]
	     public int ColorMode
        {
            get { return iColorMode; }
            // Negative input becomes 0. Values above 2 match no branch in OnBarUpdate, so plot 0
            // gets no value on that bar and Val is 0.
            set { iColorMode = Math.Max(0, value); }
        }
		
		[Display(Description="Color the bars in the direction of the trend?", GroupName="Colors", Name="Paint Bars")]
		public bool PaintBars
		{ get { return paintBars; } set { paintBars = value; } }

		[XmlIgnore]
		[Display(Description="Color of Bar Up", GroupName="Colors", Name="Bar Brush Up")]
		public Brush BarColorUp
		{ get { return barColorUp; } set { barColorUp = value; } }

		[Browsable(false)]
		public string BarColorUpSerialize
		{ get { return Serialize.BrushToString(barColorUp); } set { barColorUp = Serialize.StringToBrush(value); } }

		[XmlIgnore]
		[Display(Description="Color of Bar Down", GroupName="Colors", Name="Bar Brush Down")]
		public Brush BarColorDown
		{ get { return barColorDown; } set { barColorDown = value; } }

		[Browsable(false)]
		public string BarColorDownSerialize
		{ get { return Serialize.BrushToString(barColorDown); } set { barColorDown = Serialize.StringToBrush(value); } }

		[XmlIgnore]
		[Display(Description="Color of Bar Neutral", GroupName="Colors", Name="Bar Brush Neutral")]
		public Brush BarColorNeutral
		{ get { return barColorNeutral; } set { barColorNeutral = value; } }

		[Browsable(false)]
		public string BarColorNeutralSerialize
		{ get { return Serialize.BrushToString(barColorNeutral); } set { barColorNeutral = Serialize.StringToBrush(value); } }

		[XmlIgnore]
		[Display(Description="Color of CandleOutlineUp.", GroupName="Colors", Name="Candle Outline Up")]
		public Brush CandleOutlineUp
		{ get { return candleOutlineUp; } set { candleOutlineUp = value; } }

		[Browsable(false)]
		public string CandleOutlineUpSerialize
		{ get { return Serialize.BrushToString(candleOutlineUp); } set { candleOutlineUp = Serialize.StringToBrush(value); } }

		[XmlIgnore]
		[Display(Description="Color of CandleOutlineDown.", GroupName="Colors", Name="Candle Outline Down")]
		public Brush CandleOutlineDown
		{ get { return candleOutlineDown; } set { candleOutlineDown = value; } }

		[Browsable(false)]
		public string CandleOutlineDownSerialize
		{ get { return Serialize.BrushToString(candleOutlineDown); } set { candleOutlineDown = Serialize.StringToBrush(value); } }
		
		[XmlIgnore]
		[Display(Description="Color of CandleOutlineNeutral.", GroupName="Colors", Name="Candle Outline Neutral")]
		public Brush CandleOutlineNeutral
		{ get { return candleOutlineNeutral; } set { candleOutlineNeutral = value; } }

		[Browsable(false)]
		public string CandleOutlineNeutralSerialize
		{ get { return Serialize.BrushToString(candleOutlineNeutral); } set { candleOutlineNeutral = Serialize.StringToBrush(value); } }
		
        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description = @"Enter the description for your new custom Indicator here.";
                Name = "StepMaV73Beltazo";
                Calculate = Calculate.OnPriceChange;
                IsOverlay = true;
                DisplayInDataBox = true;
                DrawOnPricePanel = true;
                DrawHorizontalGridLines = true;
                DrawVerticalGridLines = true;
                PaintPriceMarkers = true;
                ScaleJustification = NinjaTrader.Gui.Chart.ScaleJustification.Left;
                IsSuspendedWhileInactive = false;
					 // Plot 0 draws the step level; plot 1 is transparent and only carries the
					 // direction value read through Val.
					 AddPlot(new Stroke(Brushes.Yellow), PlotStyle.Dot, "MultiColor");
					 AddPlot(new Stroke(Brushes.Transparent), PlotStyle.Dot, "Val");
					 Plots[0].Width = 4;
					 Plots[1].IsOpacityVisible = false;
					
					 // Plot 0's look comes from Plot0Width, Plot0Style and Dash0Style instead,
					 // applied at DataLoaded.
					 ArePlotsConfigurable = false;
            }
            else if (State == State.DataLoaded)
            {
					 // These series must exist before OnBarUpdate, which writes and reads them on
					 // every bar.
					 sSMin 	   = new Series<double>(this);
                sSMax 	   = new Series<double>(this);
                sTrend    = new Series<double>(this);
                sUp       = new Series<double>(this);
                sDn       = new Series<double>(this);
					main = new Series<double>(this);
				try
				{   
					// Copies the user's plot settings onto plot 0; Plot0Width was already clamped
					// to at least 1.
					Plots[0].Width = plot0Width;
					Plots[0].PlotStyle = plot0Style;
					Plots[0].DashStyleHelper = dash0Style;
                    // Enables hollow drawing of up bars when bars are painted.
                    candles = true;
                    // lastBar is assigned only in GetMinMaxValues; OnBarUpdate overwrites
                    // lastrefreshbar on its first bar past warm-up anyway.
                    lastrefreshbar = lastBar;
                    Print(lastrefreshbar+" ---- "+CurrentBar);
				}
				catch(Exception e)
				{Print("Bar#"+CurrentBar+"  Step MA Line 137 "+e.ToString()); }
            }
        }
		
		/// <summary>
		/// Records the visible bar span and, only when IsOverlay is false, returns the min and max
		/// of main over visible calculated bars. IsOverlay is set true in SetDefaults, so min and
		/// max normally pass through unchanged.
		/// </summary>
		public void GetMinMaxValues(Gui.Chart.ChartControl chartControl, ref double min, ref double max)
		{
			try
			{
				lastBar  = Math.Min(ChartBars.ToIndex, Bars.Count-1);
				firstBar = ChartBars.FromIndex;
					
					if(IsOverlay == false)
					{
						min = double.MaxValue;
						max = double.MinValue;
						
						for (int idx = firstBar; idx <= lastBar; idx++)
						{
						   if(idx <= lastcalcbar && idx >= Math.Max(1, startbar))
						   {
						   		min  = Math.Min(min, main[idx]);
								max  = Math.Max(max, main[idx]);
						   }
						}
						// A span under 1e-8 is widened on both sides so the scale never collapses,
						// e.g. min = max = 1.5 becomes 1.49999999 to 1.50000001.
						if (max-min < 1.0E-08)
						{
							min = min - 0.00000001;
							max = max + 0.00000001;
						}
					}
			}
			catch(Exception e)
			{Print("Bar#"+CurrentBar+" StepMa line 155 "+e.Message); }
		}
   		
		/// <summary>
		/// Counts the digits after the decimal point of the current close, keeping the largest
		/// count seen. A close printing as "1.2345" has length 6 and the point at 1, giving
		/// precision 4 and precisionstring "00000". ToString follows the current culture, so when
		/// the text holds no "." precision stays as it was.
		/// </summary>
		protected void GetPrecision()
		{
			string stringprice = Close[0].ToString(); 
			int pos = 0;
			int len = 0;
			
			len = Math.Max(0, stringprice.Length);
			
			pos = stringprice.IndexOf(@"."); 
			if( pos != -1 )
			{precision = Math.Max(precision, ((len - pos) - 1)); }
	   		
			precisionstring = zerostring.Substring(0, precision+1); 
			
			
			// Only the first two characters of the instrument's full name are compared.
			if (Instrument.FullName.Substring(0,2) == "ZB")
			{Treasury = true; } 
			if (Instrument.FullName.Substring(0,2) == "ZN")
			{Treasury = true; } 
   		}
        /// <summary>
        /// Per bar: warm-up check, precision check on the first bars, step size, step level, then
        /// plot value, colors and direction by ColorMode. An exception is printed and the rest of
        /// that bar's work is skipped.
        /// </summary>
        protected override void OnBarUpdate()
        {
			try
			{
				// Bars 0 through iLength are skipped because StepSizeCalc reads High[i] and Low[i]
				// up to iLength bars back; with Length 10 the first computed bar is 11.
				if (CurrentBar <= iLength)
					return;

				// Marks the first bar past warm-up, so the precision check covers it and the four
				// bars after it (difference 0 to 4).
				if (!init) 
				{
					lastrefreshbar = CurrentBar;	
				}
				init = true;
				
				if ((CurrentBars[0] - lastrefreshbar) < 5)
				{
					GetPrecision();
				}				


				// The cast truncates: a fixed step of 0.4 × 11 = 4.4 becomes 4 units.
				int StepSizeMod = (int) StepSizeCalc(iLength, iKv, iStepSize);            
				// Adds Percentage percent of one step; step 4, TickSize 0.25, TenthPip 2 and
				// Percentage 50 add 0.5 × 4 × 0.5 = 1.0 to the band level.
				double  maValue = StepMACalc(iHighLow, StepSizeMod) +
				                 (iPercentage / 100) * StepSizeMod * (TickSize * iTenthPip);

				// Neutral colored
				if (ColorMode == 0)
				{
					// main mirrors plot 0 for the scale scan.
					Values[0][0] = maValue; main[0] = Values[0][0];
					buffer = maValue;

					PlotBrushes[0][0] = ColorNeutral;

					// Paint bars in the direction of the trend
					if (PaintBars)
					{
						CandleOutlineBrush = candleOutlineNeutral;
						BarBrush = barColorNeutral;
						// Up bars (Close above Open) are drawn hollow. candles is set at DataLoaded,
						// and as in the other modes the hollowing applies only while bars are painted.
						if (Open[0] < Close[0] && candles)
						{ BarBrush = Brushes.Transparent; }
					}
				}

				else if (ColorMode == 1)
				{
						// Levels one step below and above maValue.
						sUp[0] = maValue - StepSizeMod * (TickSize * iTenthPip);
						sDn[0] = maValue + StepSizeMod * (TickSize * iTenthPip);

						// In an uptrend the plotted line sits one step below maValue, in a
						// downtrend one step above; a trend of 0 matches neither test and keeps
						// the previous buffer.
						if (sTrend[0] > 0)
						{ buffer = maValue - StepSizeMod * (TickSize * iTenthPip); }
						if (sTrend[0] < 0)
						{ buffer = maValue + StepSizeMod * (TickSize * iTenthPip); }

						Values[0][0] = buffer; main[0] = Values[0][0];

						// IsRising and IsFalling compare this bar's plot value with the bar
						// before; an unchanged value gets neutralColor.
						if (IsRising(Values[0]))
						PlotBrushes[0][0] = upColor;
						else if (IsFalling(Values[0]))
						PlotBrushes[0][0] = downColor;
						else
						PlotBrushes[0][0] = neutralColor;
					
					// Paint bars in the direction of the trend
					if (PaintBars)
					{
						if (IsRising(Values[0]))
						{ CandleOutlineBrush = candleOutlineUp; BarBrush = barColorUp; }
						else if (IsFalling(Values[0]))
						{ CandleOutlineBrush = candleOutlineDown; BarBrush = barColorDown; }
						else
						{ CandleOutlineBrush = candleOutlineNeutral; BarBrush = barColorNeutral; }
						if (Open[0] < Close[0] && candles)
						{ BarBrush = Brushes.Transparent; }
					}
				}					

				else if (ColorMode == 2)
				{
					// Mode 2 plots maValue itself, with no step offset.
					sUp[0] = maValue;
					sDn[0] = maValue;

					buffer = maValue;

					Values[0][0] = maValue; main[0] = Values[0][0];

						if (IsRising(Values[0]))
						PlotBrushes[0][0] = upColor;
						else if (IsFalling(Values[0]))
						PlotBrushes[0][0] = downColor;
						else
						PlotBrushes[0][0] = neutralColor;

					// Paint bars in the direction of the trend
					if (PaintBars)
					{                                
						if (IsRising(Values[0]))
						{ CandleOutlineBrush = candleOutlineUp; BarBrush = barColorUp; }
						else if (IsFalling(Values[0]))
						{ CandleOutlineBrush = candleOutlineDown; BarBrush = barColorDown; }
						else
						{ CandleOutlineBrush = candleOutlineNeutral; BarBrush = barColorNeutral; }
						if (Open[0] < Close[0] && candles)
						{ BarBrush = Brushes.Transparent; }
					}
				}
				
				// Val follows the rising / falling test that picks the plot color in modes 1 and 2:
				// +1 rising, -1 falling, otherwise 0, even when two color settings hold the same
				// brush object. ColorMode 0 paints ColorNeutral, so it reports 0.
				bool colored = ColorMode == 1 || ColorMode == 2;
				if(colored && IsRising(Values[0]))
				Values[1][0] = 1;
				else if(colored && IsFalling(Values[0]))
				Values[1][0] = -1;
				else Values[1][0] = 0;				
			
			}
			catch(Exception e)
			{Print("Bar#"+CurrentBar+" StepMa line 301 "+e.Message); }
        }
		
        /// <summary>
        /// Builds this bar's band, updates the trend from the previous bar's band, then ratchets
        /// the edge on the trend side and returns a level one step inside it. Sizes are in units of
        /// TickSize × TenthPip: with unit 0.5 and iSize 4, the band half-width 2 × iSize is 4.0 in
        /// price.
        /// </summary>
        private double StepMACalc(bool iHL, double iSize)
        {
            // Smin and Smax calculation
            if (iHL)
            {
                // With HighLow, the upper edge starts from Low and the lower edge from High: Low
                // 100, High 101 and a half-width of 4.0 give sSMax 104 and sSMin 97.
                sSMax[0] = Low[0]  + 2 * iSize * (TickSize * iTenthPip);
                sSMin[0] = High[0] - 2 * iSize * (TickSize * iTenthPip);
            }
            else
            {
                sSMax[0] = Close[0] + 2 * iSize * (TickSize * iTenthPip);
                sSMin[0] = Close[0] - 2 * iSize * (TickSize * iTenthPip);
            }
            
            // The trend carries over unless the close breaks the previous bar's edge, so the
            // series must be filled on the bar before.
            sTrend[0] = sTrend[1];

            if (Close[0] > sSMax[1])
            { sTrend[0] = 1; }

            // When both tests hold, this later one wins and the trend is -1.
            if (Close[0] < sSMin[1])
            { sTrend[0] = -1; }

            double SMC = 0.0;
            
            // Series SMC calculation            
            if (sTrend[0]>0)
            {
                // In an uptrend the lower edge may only rise: a new 97 under a previous 97.5 stays
                // 97.5, giving SMC 97.5 + 2.0 = 99.5.
                if (sSMin[0] < sSMin[1])
                { sSMin[0] = sSMin[1]; }
                
                SMC = sSMin[0] + iSize * (TickSize * iTenthPip);
            }
            else
            {
                // A trend of 0 or -1 takes this branch, where the upper edge may only fall and the
                // level sits one step below it.
                if(sSMax[0] > sSMax[1])
                { sSMax[0] = sSMax[1]; }
                
                SMC = sSMax[0] - iSize * (TickSize * iTenthPip);
            }
            
            return SMC;
        }

        /// <summary>
        /// Returns the step in units: Kv × iSize when iSize is nonzero, else Kv times the midpoint
        /// of the largest and smallest weighted range seen, over one unit, rounded half to even.
        /// Extremes 6.0 and 2.0, Kv 0.4, unit 0.5 give 0.5 × 0.4 × 8 / 0.5 = 3.2, so 3.
        /// </summary>
        private double StepSizeCalc(int iLen, double iKm, int iSize)
        {
            double weight = 0;
            double sumWATR = 0;
            double w = 0;
            if(iSize == 0)
            {
				for(int i=1; i<=iLen; i++)
				{
                    // SMA gives every bar weight 1. Otherwise the weight falls linearly as (iLen -
                    // i + 1) / iLen, so the oldest bar read (i = iLen) counts 1 / iLen.
                    if (WiAverageType == ELTENIA_MAAverageType2.SMA)
                    w = 1;
                    else
                    w = 1.0 * (iLen - i + 1) / iLen;

                    // Reads bars 1 to iLen back, so the current bar's range never enters the step.
                    sumWATR = sumWATR + w * (High[i] - Low[i]);
                    weight = weight + w;
                }
                // weight is positive since iLen is at least 1: it is iLen for SMA and (iLen + 1) /
                // 2 for linear weights, e.g. 5.5 with Length 10.
                vATR0 = sumWATR / weight;

                // The extremes only widen and are never reset, so the step depends on every bar
                // processed since load.
                if( vATR0 > vATRmax)
				{vATRmax = vATR0; }
                if (vATR0 < vATRmin)
				{vATRmin = vATR0;}
				// ATR Based
                 return Math.Round(0.5 * iKm * (vATRmax + vATRmin) / (TickSize * iTenthPip));
            }
            else
            {
                 return iKm * iSize; // Static SIZE
            }
        }
    }

	/// <summary>
	/// Commodity channel index of the typical price against its SMA over Period bars, with guide
	/// lines at ±100 and ±200.
	/// </summary>
	public class TWSTccI2 : Indicator
	{
		private SMA sma;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= NinjaTrader.Custom.Resource.NinjaScriptIndicatorDescriptionCCI;
				Name										= "TWSTccI2";
				IsSuspendedWhileInactive					= true;
				Period										= 444;

				AddPlot(Brushes.Goldenrod, NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameCCI);	
				AddLine(Brushes.DarkGray,  200, NinjaTrader.Custom.Resource.CCILevel2);
				AddLine(Brushes.DarkGray,  100, NinjaTrader.Custom.Resource.CCILevel1);	
				AddLine(Brushes.Blue,		 0, NinjaTrader.Custom.Resource.NinjaScriptIndicatorZeroLine);
				AddLine(Brushes.DarkGray, -100, NinjaTrader.Custom.Resource.CCILevelMinus1);			
				AddLine(Brushes.DarkGray, -200, NinjaTrader.Custom.Resource.CCILevelMinus2);			
 			}
			else if (State == State.DataLoaded)
			{				
				// The SMA is created once at DataLoaded and read on each bar.
				sma	= SMA(Typical, Period);
			}
		}

		protected override void OnBarUpdate()
		{
			// Bar 0 has no history to measure deviation over, so its value is 0.
			if (CurrentBar == 0)
			{
				Value[0] = 0;
				return;
			}

			double sum = 0;

			double smaValue = sma[0];

			// Sums absolute deviations from the current SMA over min(CurrentBar + 1, Period) bars,
			// fewer while history is short.
			for (int idx = Math.Min(CurrentBar, Period - 1); idx >= 0; idx--)
				sum += Math.Abs(Typical[idx] - smaValue);

			// Period 3 with typical prices 10, 11, 12: SMA 11, sum 2, divisor 0.015 × 2 / 3 =
			// 0.01, result (12 − 11) / 0.01 = 100. A sum of about zero uses divisor 1, giving
			// Typical − SMA.
			Value[0] = (Typical[0] - smaValue) / ((sum.ApproxCompare(0) == 0 ? 1 : 0.015 * (sum / Math.Min(Period, CurrentBar + 1))));
		}

		#region Properties

		/// <summary>
		/// The Range attribute keeps Period at 1 or more.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue), Display(ResourceType = typeof(NinjaTrader.Custom.Resource), Name = "Period", GroupName = "NinjaScriptParameters", Order = 0)]
		public int Period
		{ get; set; }

		#endregion
	}
}

/// <summary>
/// How the range-based step of StepMaV73Beltazo averages the bar ranges: equal weights (SMA) or
/// linear weights (WMA). A type of its own, apart from STWST_MAAverageType2.
/// </summary>
public enum ELTENIA_MAAverageType2
{
	SMA, WMA
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Instances made by the factory below, reused when parameters and input match.
		/// </summary>
		private StepMaV73Beltazo[] cacheStepMaV73Beltazo;
		public StepMaV73Beltazo StepMaV73Beltazo(int length, int stepSize, int tenthPip, ELTENIA_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			return StepMaV73Beltazo(Input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}

		/// <summary>
		/// Returns a cached instance matching every parameter and the input, or creates one through
		/// CacheIndicator and stores it.
		/// </summary>
		public StepMaV73Beltazo StepMaV73Beltazo(ISeries<double> input, int length, int stepSize, int tenthPip, ELTENIA_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			if (cacheStepMaV73Beltazo != null)
				for (int idx = 0; idx < cacheStepMaV73Beltazo.Length; idx++)
					if (cacheStepMaV73Beltazo[idx] != null && cacheStepMaV73Beltazo[idx].Length == length && cacheStepMaV73Beltazo[idx].StepSize == stepSize && cacheStepMaV73Beltazo[idx].TenthPip == tenthPip && cacheStepMaV73Beltazo[idx].MAType == mAType && cacheStepMaV73Beltazo[idx].Kv == kv && cacheStepMaV73Beltazo[idx].Percentage == percentage && cacheStepMaV73Beltazo[idx].HighLow == highLow && cacheStepMaV73Beltazo[idx].ColorMode == colorMode && cacheStepMaV73Beltazo[idx].EqualsInput(input))
						return cacheStepMaV73Beltazo[idx];
			return CacheIndicator<StepMaV73Beltazo>(new StepMaV73Beltazo(){ Length = length, StepSize = stepSize, TenthPip = tenthPip, MAType = mAType, Kv = kv, Percentage = percentage, HighLow = highLow, ColorMode = colorMode }, input, ref cacheStepMaV73Beltazo);
		}

		private TWSTccI2[] cacheTWSTccI2;
		public TWSTccI2 TWSTccI2(int period)
		{
			return TWSTccI2(Input, period);
		}

		public TWSTccI2 TWSTccI2(ISeries<double> input, int period)
		{
			if (cacheTWSTccI2 != null)
				for (int idx = 0; idx < cacheTWSTccI2.Length; idx++)
					if (cacheTWSTccI2[idx] != null && cacheTWSTccI2[idx].Period == period && cacheTWSTccI2[idx].EqualsInput(input))
						return cacheTWSTccI2[idx];
			return CacheIndicator<TWSTccI2>(new TWSTccI2(){ Period = period }, input, ref cacheTWSTccI2);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategy-side wrappers forward to the hosted indicator's factory methods.
		/// </summary>
		public Indicators.StepMaV73Beltazo StepMaV73Beltazo(int length, int stepSize, int tenthPip, ELTENIA_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			return indicator.StepMaV73Beltazo(Input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}

		public Indicators.StepMaV73Beltazo StepMaV73Beltazo(ISeries<double> input , int length, int stepSize, int tenthPip, ELTENIA_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			return indicator.StepMaV73Beltazo(input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}

		public Indicators.TWSTccI2 TWSTccI2(int period)
		{
			return indicator.TWSTccI2(Input, period);
		}

		public Indicators.TWSTccI2 TWSTccI2(ISeries<double> input , int period)
		{
			return indicator.TWSTccI2(input, period);
		}
	}
}

#endregion

