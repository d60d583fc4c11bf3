/*
 * Draws a stepped line on the price panel that trails price by whole steps, and can also color the
 * bars. On each bar, OnBarUpdate gets a step size from StepSizeCalc and passes it to StepMACalc.
 * StepSizeCalc uses either Kv times StepSize or a weighted average of recent bar ranges.
 * StepMACalc keeps band and trend series across bars and returns a level that ratchets in the
 * trend's direction. OnBarUpdate then shifts that level and colors it according to ColorMode,
 * storing the line in plot 0 and a rise/fall code in plot 1. Distances are counted in units of
 * TickSize times TenthPip. The generated code at the end reuses instances whose parameters and
 * input match.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Every band, trend and output series is written at index 0 on each processed bar. StepMACalc
	/// reads index 1 of those series, so the bars must be processed in order.
	/// </summary>
	public class ELTENIAStepMAStops : Indicator
	{
		#region Variables
		// Wizard generated variables
		private int plot0Width = 3; // Default setting for Plot0Width
		/// <summary>
		/// These three fields are copied onto plot 0 in State.Configure, since ArePlotsConfigurable
		/// is turned off.
		/// </summary>
		private PlotStyle plot0Style = PlotStyle.Line; // Default setting for Plot0Style
		private DashStyleHelper dash0Style; // Default setting for Dash0Style
		/// <summary>
		/// All three line brushes default to the same color, so the line looks alike whether
		/// rising, falling or flat until the user changes them.
		/// </summary>
		private Brush downColor = Brushes.HotPink;
		private Brush upColor = Brushes.HotPink;
		private Brush neutralColor = Brushes.HotPink;

		private Brush barColorUp = Brushes.Red;
		private Brush barColorDown = Brushes.Red;
		private Brush barColorNeutral = Brushes.Red;
		private Brush candleOutlineUp = Brushes.Red;
		private Brush candleOutlineDown = Brushes.Red;
		private Brush candleOutlineNeutral = Brushes.Red;

		// User defined variables (add any user defined variables below)
		private int iLength = 10;
		/// <summary>
		/// A value of 0 switches the step size to the range-based calculation; any other value is
		/// multiplied by iKv.
		/// </summary>
		private int iStepSize = 11;
		/// <summary>
		/// Each step size counts units of TickSize times this value, so 2 with a 0.25 tick makes
		/// one unit 0.5.
		/// </summary>
		private int iTenthPip = 2;
		private double iKv = 0.4;
		private bool iHighLow = true;
		private int iColorMode = 2;
		
		/// <summary>
		/// These start far outside ordinary range averages, so the first average computed replaces
		/// both. After that they can only widen, over every bar processed since load.
		/// </summary>
		private double vATRmax = -100000;
		private double vATRmin = 1000000;

		private int lastbar, startbar, lastcalcbar, lastBar, firstBar;
		private double trunc;
		private bool Treasury;
		private string precisionstring = "";
		private string zerostring = "0000000000";
		private string priceMarker;
		private string Nn;
		private int b;
		private double hValue;
		private int fraction;
		private decimal fractional;

		/// <summary>
		/// This field keeps its value between bars, so in ColorMode 1 a bar with a zero trend plots
		/// the previous bar's level again.
		/// </summary>
		private double buffer;
		private bool paintBars;
		private bool candles;
		private STWST_MAAverageType2 WiAverageType;
		private double iPercentage;
		private double vATR0;
		private Series<double> sUp;
		private Series<double> sDn;
		private Series<double> sSMax;
		private Series<double> sSMin;
		private Series<double> sTrend;
		private int precision;
		private Series<double> main;
		private int lastrefreshbar;
		/// <summary>
		/// This flag is false until the first bar past iLength, which fixes lastrefreshbar as the
		/// starting point for the precision checks.
		/// </summary>
		private bool init;
		#endregion

		public ELTENIAStepMAStops()
		{
		}
		

		protected override void OnStateChange()
		{	if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Indicator here.";
				Name										= "ELTENIAStepMAStops";
				Calculate									= Calculate.OnBarClose;
				IsOverlay									= true;
				DisplayInDataBox							= true;
				DrawOnPricePanel							= true;
				DrawHorizontalGridLines						= true;
				DrawVerticalGridLines						= true;
				PaintPriceMarkers							= true;
				ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
		//Disable this property if your indicator requires custom values that cumulate with each new market data event. 
		//See Help Guide for additional information.
				IsSuspendedWhileInactive					= false;
				// Plot 1 is drawn transparent so the direction code shows in the data box but not
				// on the chart.
				AddPlot(new Stroke(Brushes.Red), PlotStyle.Line, "MultiColor");
				AddPlot(new Stroke(Brushes.Transparent), PlotStyle.Line, "Val");
				Plots[0].Width = 4;
				Plots[1].IsOpacityVisible = false;
				
				// With the plots locked, width, style and dash come only from the Plot0Width,
				// Plot0Style and Dash0Style properties applied in Configure.
				ArePlotsConfigurable		= false;
			}
			else if (State == State.Configure)
			{	try
				{	Plots[0].Width = plot0Width;
					Plots[0].PlotStyle = plot0Style;
					Plots[0].DashStyleHelper = dash0Style;
					// With candles set here, up bars (close above open) get a transparent body
					// whenever PaintBars is on.
					candles = true;
					lastrefreshbar = lastBar;
					Print(lastrefreshbar + " ---- " + CurrentBar);
				}
				catch (Exception e)
				{	Print("Bar#"+CurrentBar+"  Step MA Line 137 "+e.ToString());}
			}
			else if (State == State.DataLoaded)
			{
				// These series are created once the data has loaded and hold one value per bar, so
				// values written on earlier bars can be read back with index 1.
				sSMin						= new NinjaTrader.NinjaScript.Series<double>(this);	
				sSMax						= new NinjaTrader.NinjaScript.Series<double>(this);
				sTrend						= new NinjaTrader.NinjaScript.Series<double>(this);		
				sUp							= new NinjaTrader.NinjaScript.Series<double>(this);
				sDn							= new NinjaTrader.NinjaScript.Series<double>(this);
				main						= new NinjaTrader.NinjaScript.Series<double>(this);	
			}
		}
		public void GetMinMaxValues(ChartControl chartControl, ref double min, ref double max)
		{
			try
			{
				// The last index is limited to Bars.Count - 1 so it cannot pass the loaded bars
				// when the chart shows empty space on the right.
				lastBar = Math.Min(ChartBars.ToIndex, Bars.Count-1);
				firstBar = ChartBars.FromIndex;		
				
				// IsOverlay is set true in SetDefaults, so this scaling block runs only if that
				// setting is changed.
				if(!IsOverlay)
				{
					min = double.MaxValue;
					max = double.MinValue;
					
					for(int i=firstBar; i <= lastBar; i++) 
					{
						if (i <= lastcalcbar && i >= Math.Max(1, startbar))
						{
							min = Math.Min(min, main[i]);
							max = Math.Max(max, main[i]);
						}
					}
					//NT7: no vertical scroll due to (max - min) = 0.0
					if (max - min < 0.00000001)
					{
						// The pads add 1e-8 to each side so that a flat line still gives a
						// non-zero range to scale.
						min = min - 0.00000001; 
						max = max + 0.00000001; 
					}
				}
			}
			catch (Exception e)
			{	Print("Bar#"+CurrentBar+" StepMa line 155 "+e.Message);}
		}
		protected void GetPrecision()
		{
			// The number of decimals is taken from the text of the close, so a close of 1.2345
			// gives len 6, pos 1 and 4 decimals, and precisionstring becomes "00000". The search
			// looks for a "." only, so text without a point leaves precision unchanged.
			string stringprice = Close[0].ToString();
			int pos = 0;
			int len = 0;
			len = Math.Max(0, stringprice.Length);
			pos = stringprice.IndexOf(".");
			if (pos != -1)
			{
				// Math.Max keeps the largest count seen, so a close that prints with fewer
				// decimals, such as 1.2, does not lower it.
				precision = Math.Max(precision, len - pos - 1);
			}
			precisionstring = zerostring.Substring(0, precision + 1);
			// The instrument prefix is checked against two Treasury futures roots, and a match
			// sets the flag.
			if (Instrument.FullName.Substring(0, 2) == "ZB")
				Treasury = true;
			if (Instrument.FullName.Substring(0, 2) == "ZN")
				Treasury = true;
		}

		protected override void OnBarUpdate()
		{	
			try
			{	if (CurrentBar <= iLength)	return;
				if (!init) lastrefreshbar = CurrentBar;
				init = true;
				// Precision is re-read for the first five processed bars. With Length 10, the
				// first processed bar is 11, so the checks run on bars 11 through 15.
				if (CurrentBars[0] - lastrefreshbar < 5 )	GetPrecision();
				// Casting truncates toward zero, so the default Kv 0.4 times StepSize 11 gives
				// 4.4, which becomes a step of 4 units.
				int	sizeF = (int)StepSizeCalc(iLength, iKv, iStepSize);
				// Percentage moves the level by that share of one step. For example, 50 with step
				// 4 and unit 0.5 adds 1.0, and a negative value moves it down.
				double iMA0 =		StepMACalc( iHighLow, sizeF) + ((iPercentage/100)) * sizeF* (TickSize * iTenthPip);
		
				// Only ColorMode values 0, 1 and 2 have a branch here, and the setter lets larger
				// values through.
				if (ColorMode == 0) 
				{
					Values[0][0] = 	iMA0;
					main[0] = Values[0][0];
					buffer = iMA0;
				
					PlotBrushes[0][0] = ColorNeutral;

					if (PaintBars)
					{
						CandleOutlineBrush = candleOutlineNeutral;
						BarBrush = barColorNeutral;
					
						// Up candles get a transparent body so only the outline color shows; as in
						// the other modes, only while the bars are painted.
						if (Open[0] < Close[0] && candles)
							BarBrush = Brushes.Transparent;
					}
				}
				
				else if (ColorMode == 1) 
				{
					// Mode 1 plots the level one step inside the band: below it in an uptrend and
					// above it in a downtrend. For example, iMA0 99 with step 4 and unit 0.5 plots
					// 97 in an uptrend.
					sUp[0] = iMA0 - (sizeF* (TickSize * iTenthPip));
					sDn[0] = iMA0 + (sizeF* (TickSize * iTenthPip));
				
					if (sTrend[0] > 0)
						buffer = iMA0 - (sizeF* (TickSize * iTenthPip));
						
					if (sTrend[0] < 0)
						buffer = iMA0 + (sizeF* (TickSize * iTenthPip));
			
					Values[0][0] = buffer;
					main[0] = Values[0][0];
			
					// IsRising and IsFalling compare this bar's line value with the previous
					// bar's, so a level that repeats gets the neutral color.
					if (IsRising(Values[0]))
					{
						PlotBrushes[0][0] = upColor;
					}
					else if (IsFalling(Values[0]))
					{
						PlotBrushes[0][0] = downColor;
					}
					else
					{
						PlotBrushes[0][0] = neutralColor;
					}

					if (PaintBars)
					{
						if (IsRising(Values[0]))
						{
							CandleOutlineBrush = candleOutlineUp;
							BarBrush = barColorUp;
						}
						else if (IsFalling(Values[0]))
						{
							CandleOutlineBrush = candleOutlineDown;
							BarBrush = barColorDown;
						}
						else
						{
							CandleOutlineBrush = candleOutlineNeutral;
							BarBrush = barColorNeutral;
						}
					
						// This transparency check runs after the trend colors so that it overrides
						// the body color of up candles.
						if (Open[0] < Close[0] && candles)
							BarBrush = Brushes.Transparent;
					}
				}
				
				else if (ColorMode == 2) 
				{
					// In mode 2 the line is iMA0 itself, with no extra step offset.
					sUp[0] = iMA0;
					sDn[0] = iMA0;
				
					buffer = iMA0;
			
					Values[0][0] = iMA0;
					main[0] = Values[0][0];
			
					if (IsRising(Values[0]))
					{
						PlotBrushes[0][0] = upColor;
					}
					else if (IsFalling(Values[0]))
					{
						PlotBrushes[0][0] = downColor;
					}
					else
					{
						PlotBrushes[0][0] = neutralColor;
					}

					if (PaintBars)
					{
						if (IsRising(Values[0]))
						{
							CandleOutlineBrush = candleOutlineUp;
							BarBrush = barColorUp;
						}
						else if (IsFalling(Values[0]))
						{
							CandleOutlineBrush = candleOutlineDown;
							BarBrush = barColorDown;
						}
						else
						{
							CandleOutlineBrush = candleOutlineNeutral;
							BarBrush = barColorNeutral;
						}
					
						if (Open[0] < Close[0] && candles)
							BarBrush = Brushes.Transparent;
					}
				}
				
				// The direction series follows the rising / falling test that picks the plot color
				// in modes 1 and 2, so it holds even when the up, down and neutral brushes are the
				// same object, as with the HotPink defaults; mode 0 paints neutral and reports 0.
				bool colored = ColorMode == 1 || ColorMode == 2;
				if (colored && IsRising(Values[0]))
					Values[1][0] = 1;
				else if (colored && IsFalling(Values[0]))
					Values[1][0] = -1;
				else
					Values[1][0] = 0;
					
			}
			catch(Exception e)
			{	Print("Bar#"+CurrentBar+" StepMa line 301 "+e.Message);}
		}
		/// <summary>
		/// With iHL true the bands start from the opposite extremes, Low plus two steps and High
		/// minus two steps. For example, High 100, Low 98, step 4 and unit 0.5 give sSMax 102 and
		/// sSMin 96.
		/// </summary>
		private double StepMACalc(bool iHL, double iSize)
		{
			if (iHL)
			{
				sSMax[0] = Low[0] + 2 * iSize * (TickSize * iTenthPip);
				sSMin[0] = High[0] - 2 * iSize * (TickSize * iTenthPip);
			}
			else
			{
				sSMax[0] = Close[0] + 2 * iSize * (TickSize * iTenthPip);
				sSMin[0] = Close[0] - 2 * iSize * (TickSize * iTenthPip);
			}
			
			// The previous trend is carried forward, so it changes only when the close breaks the
			// previous bar's band.
			sTrend[0] = sTrend[1];
		
			// The breakout tests use the bands from index 1 so that the current bar's own bands
			// cannot trigger its flip.
			if (Close[0] > sSMax[1])
				sTrend[0] = 1;
			
			if (Close[0] < sSMin[1])
				sTrend[0] = -1;
		
			double val;

			// Any trend value that is not positive, including 0, takes the falling branch.
			if (sTrend[0] > 0)
			{
				// In an uptrend the lower band never drops. If the previous sSMin was 97 and
				// today's is 96, it stays at 97 and the level is 97 + 2 = 99.
				if (sSMin[0] < sSMin[1])
					sSMin[0] = sSMin[1];
				
				val = sSMin[0] + iSize * (TickSize * iTenthPip);
			}
			else
			{
				// In a downtrend the upper band never rises, which mirrors the ratchet on the
				// lower band.
				if (sSMax[0] > sSMax[1])
					sSMax[0] = sSMax[1];
				
				val = sSMax[0] - iSize * (TickSize * iTenthPip);
			}
			return val;
		}
		private double StepSizeCalc(int iLen, double iKm, int iSize)
		{
			double val, NP;
			double vsum = 0;
			double Wsum = 0;
			if (iSize == 0)
			{
				// The count starts at 1, so the current bar's range is left out and bars 1 through
				// iLen back are averaged.
				for(int count=1; count<=iLen; count++) 
				{
					// Any type other than SMA uses linear weights that fall with age. With iLen 3
					// the weights are 1, 2/3 and 1/3 from the newest bar to the oldest.
					if (WiAverageType == STWST_MAAverageType2.SMA)
						NP = 1;
					else
						NP = (iLen - count + 1) * 1.0 / iLen * 1.0;
					
					vsum = vsum + NP * (High[count] - Low[count]);
					Wsum = Wsum + NP;
				}
				vATR0 = vsum / Wsum;
			
				if (vATR0 > vATRmax) vATRmax = vATR0;
				if (vATR0 < vATRmin) vATRmin = vATR0;
				// The step is half of Kv times the sum of the extreme averages, in units. For
				// example, max 3.0, min 1.0, Kv 0.4 and unit 0.5 give 0.5 × 0.4 × 4 / 0.5 = 1.6,
				// which rounds to 2. Math.Round sends exact halves to the even number.
				val = Math.Round(0.5 * iKm * (vATRmax + vATRmin) / (TickSize * iTenthPip), 0);
			}
			else
				val = iKm * iSize;
			
			return val;
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Val
		{
			// Reports 1, -1 or 0 as the line rises, falls or holds, for use by other scripts.
			get { return Values[1]; }
		}
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Direction
		{
			// Exposes the raw trend state: 1, -1, or 0 until the first band break, unlike Val
			// which follows the line's rise and fall.
			get { return sTrend; }
		}
		#region Properties
		// Wizard generated properties
		[Display(Name="Line Width", Description="Line Width for Plot", GroupName="Plot Attributes")]
		public int Plot0Width
		{
			get{ return plot0Width;}
			// Widths below 1 are raised to 1.
			set{ plot0Width = Math.Max(1,value); }
		}

		[Display(Name="PlotStyle", Description="PlotStyle for Plot", GroupName="Plot Attributes")]
		public PlotStyle Plot0Style
		{
			get{ return plot0Style;}
			set{ plot0Style = value; }
		}

		[Display(Name="DashStyle", Description="DashStyleHelper for Plot", GroupName="Plot Attributes")]
		public DashStyleHelper Dash0Style
		{
			get{ return dash0Style;}
			set{ dash0Style = value; }
		}
		
		// User defined properties (add any user defined properties below)			 
		[XmlIgnore]
		[Display(Description="Color for Neutral Plot", GroupName="Plots-Colors")]
		public Brush ColorNeutral
		{
			get{return neutralColor;}
			set {neutralColor = value;}
		}
	
		[Browsable(false)]
		public string ColorNeutralSerialize
		{
			get{return NinjaTrader.Gui.Serialize.BrushToString(neutralColor);}
			// The brush properties are excluded from XML, so these string twins carry the colors
			// through saved workspaces and templates.
			set {neutralColor = NinjaTrader.Gui.Serialize.StringToBrush(value);}
		}		

		[XmlIgnore]
		[Display(Description="Color for IsFalling Plot", GroupName="Plots-Colors")]
		public Brush ColorIsFalling
		{
			get{return downColor;}
			set {downColor = value;}
		}
	
		[Browsable(false)]
		public string ColorIsFallingSerialize
		{
			get{return NinjaTrader.Gui.Serialize.BrushToString(downColor);}
			set {downColor = NinjaTrader.Gui.Serialize.StringToBrush(value);}
		}

		[XmlIgnore]
		[Display(Description="Color for IsRising Plot", GroupName="Plots-Colors")]
		public Brush ColorIsRising
		{
			get{return upColor;}
			set {upColor = value;}
		}
	
		[Browsable(false)]
		public string ColorIsRisingSerialize
		{
			get{return NinjaTrader.Gui.Serialize.BrushToString(upColor);}
			set {upColor = NinjaTrader.Gui.Serialize.StringToBrush(value);}
		}

		[NinjaScriptProperty]
		[Display(Description="iLength", GroupName="Parameters")]
		public int Length
		{
			get{ return iLength;}
			// Setting Length to at least 1 keeps StepSizeCalc's divisions by iLen and by the
			// weight sum from being zero.
			set{ iLength = Math.Max(1,value); }
		}
		
		[NinjaScriptProperty]
		[Display(Description="iStepSize", GroupName="Parameters")]
		public int StepSize
		{
			get { return iStepSize; }
			// Negative values are raised to 0, and 0 selects the range-based step.
			set {iStepSize = Math.Max(0, value); }
		}
		[NinjaScriptProperty]
		[Display(Description="TenthPip. Set to 10 for MBT users, otherwise 1", GroupName="Parameters")]
		public int TenthPip
		{
			get { return iTenthPip; }
			// Setting TenthPip to at least 1 keeps the unit used as a divisor in StepSizeCalc from
			// being zero.
			set {iTenthPip = Math.Max(1, value); }
		}
		[Display(Description = "Moving Average Type", GroupName="Parameters")]
		[NinjaScriptProperty]
		public STWST_MAAverageType2 MAType
		{
			get { return WiAverageType; }
			set { WiAverageType = value; }
			}

		[NinjaScriptProperty]
		[Display(Description="iKv", GroupName="Parameters")]
		public double Kv
		{
			get { return iKv; }
			// A Kv of 0 gives a step of 0, which puts the bands and the level on price itself.
			set {iKv = Math.Max(0, value); }
		}
		[NinjaScriptProperty]
		[Display(Description="iPercentage", GroupName="Parameters")]
		public double Percentage
		{
			get { return iPercentage; }
			set {iPercentage = value; }
			}

		[NinjaScriptProperty]
		[Display(Description="iHighLow", GroupName="Parameters")]
		public bool HighLow
		{
			get { return iHighLow; }
			set { iHighLow = value; }
		}
		[NinjaScriptProperty]
		[Display(Description="iColorMode (1, 2 or 3)", GroupName="Parameters")]
		public int ColorMode
		{
			get { return iColorMode; }
			// Only negative values are clamped, so the branches in OnBarUpdate see 0 or more.
			set {iColorMode = Math.Max(0, value); }
		}
		
		#endregion

		#region Colors
		[Display(Description="Color the bars in the direction of the trend?", GroupName="Colors", Name="Paint Bars")]
		public bool PaintBars
		{

			get 
			{ 
				return paintBars; 	
			}
			set 
			{ 
				paintBars = value;	

			}
		}

		[Display(Description="Color of Bar Up", GroupName="Colors", Name="Bar Brush Up")]
		[XmlIgnore]
		public Brush BarColorUp
		{
			get{return barColorUp;}
			set {barColorUp = value;}
		}

		[Browsable(false)]
		public string BarColorUpSerialize
		{
			get{return Serialize.BrushToString(barColorUp);}
			set {barColorUp = Serialize.StringToBrush(value);}
		}

		[Display(Description="Color of Bar Down", GroupName="Colors", Name="Bar Brush Down")]
		[XmlIgnore]
		public Brush BarColorDown
		{
			get{return barColorDown;}
			set {barColorDown = value;}
		}

		[Browsable(false)]
		public string BarColorDownSerialize
		{
			get{return Serialize.BrushToString(barColorDown);}
			set {barColorDown = Serialize.StringToBrush(value);}
		}

		[Display(Description="Color of Bar Neutral", GroupName="Colors", Name="Bar Brush Neutral")]
		[XmlIgnore]
		public Brush BarColorNeutral
		{
			get{return barColorNeutral;}
			set {barColorNeutral = value;}
		}

		[Browsable(false)]
		public string BarColorNeutralSerialize
		{
			get{return Serialize.BrushToString(barColorNeutral);}
			set {barColorNeutral = Serialize.StringToBrush(value);}
		}

		[Display(Description="Color of CandleOutlineUp.", GroupName="Colors", Name="Candle Outline Up")]
		[XmlIgnore]
		public Brush CandleOutlineUp
		{
			get{return candleOutlineUp;}
			set {candleOutlineUp = value;}
		}

		[Browsable(false)]
		public string CandleOutlineUpSerialize
		{
			get{return Serialize.BrushToString(candleOutlineUp);}
			set {candleOutlineUp = Serialize.StringToBrush(value);}
		}

		[Display(Description="Color of CandleOutlineDown.", GroupName="Colors", Name="Candle Outline Down")]
		[XmlIgnore]
		public Brush CandleOutlineDown
		{
			get{return candleOutlineDown;}
			set {candleOutlineDown = value;}
		}

		[Browsable(false)]
		public string CandleOutlineDownSerialize
		{
			get{return Serialize.BrushToString(candleOutlineDown);}
			set {candleOutlineDown = Serialize.StringToBrush(value);}
		}

		[Display(Description="Color of CandleOutlineNeutral.", GroupName="Colors", Name="Candle Outline Neutral")]
		[XmlIgnore]
		public Brush CandleOutlineNeutral
		{
			get{return candleOutlineNeutral;}
			set {candleOutlineNeutral = value;}
		}

		[Browsable(false)]
		public string CandleOutlineNeutralSerialize
		{
			get{return Serialize.BrushToString(candleOutlineNeutral);}
			set {candleOutlineNeutral = Serialize.StringToBrush(value);}
		}

		#endregion
	}
}

/// <summary>
/// How the range-based step averages the bar ranges: equal weights (SMA) or linear weights (WMA).
/// </summary>
public enum STWST_MAAverageType2
{
	SMA, WMA
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// This array holds every instance created through these helpers, so matching calls share a
		/// single instance.
		/// </summary>
		private ELTENIAStepMAStops[] cacheELTENIAStepMAStops;
		public ELTENIAStepMAStops ELTENIAStepMAStops(int length, int stepSize, int tenthPip, STWST_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			return ELTENIAStepMAStops(Input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}

		public ELTENIAStepMAStops ELTENIAStepMAStops(ISeries<double> input, int length, int stepSize, int tenthPip, STWST_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			// An instance is reused only when every parameter and the input series match.
			// Otherwise a new one is configured through the property setters, so their clamps
			// apply, and it is added to the cache.
			if (cacheELTENIAStepMAStops != null)
				for (int idx = 0; idx < cacheELTENIAStepMAStops.Length; idx++)
					if (cacheELTENIAStepMAStops[idx] != null && cacheELTENIAStepMAStops[idx].Length == length && cacheELTENIAStepMAStops[idx].StepSize == stepSize && cacheELTENIAStepMAStops[idx].TenthPip == tenthPip && cacheELTENIAStepMAStops[idx].MAType == mAType && cacheELTENIAStepMAStops[idx].Kv == kv && cacheELTENIAStepMAStops[idx].Percentage == percentage && cacheELTENIAStepMAStops[idx].HighLow == highLow && cacheELTENIAStepMAStops[idx].ColorMode == colorMode && cacheELTENIAStepMAStops[idx].EqualsInput(input))
						return cacheELTENIAStepMAStops[idx];
			return CacheIndicator<ELTENIAStepMAStops>(new ELTENIAStepMAStops(){ Length = length, StepSize = stepSize, TenthPip = tenthPip, MAType = mAType, Kv = kv, Percentage = percentage, HighLow = highLow, ColorMode = colorMode }, input, ref cacheELTENIAStepMAStops);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.ELTENIAStepMAStops ELTENIAStepMAStops(int length, int stepSize, int tenthPip, STWST_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			// Strategies pass their own Input and hand the call to the indicator-side helper, so
			// both share the same cache.
			return indicator.ELTENIAStepMAStops(Input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}

		public Indicators.ELTENIAStepMAStops ELTENIAStepMAStops(ISeries<double> input , int length, int stepSize, int tenthPip, STWST_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			return indicator.ELTENIAStepMAStops(input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}
	}
}

#endregion

