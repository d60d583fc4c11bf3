/*
 * Plots an exponential moving average of the input and, when enabled, colors each bar by whether
 * the average rose or fell from the previous bar. OnBarUpdate does nothing until the bar index
 * reaches Period, then applies the EMA recursion to the plot series itself, so the series both
 * stores the result and feeds the next bar. The two brushes are exposed as strings for saving
 * settings, and the generated code below caches one instance per parameter set and input for reuse
 * by other scripts.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.Strategies;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	public class WSTemaSlopCOLOR : Indicator
	{
		
		protected override void OnStateChange()
		{			
			if (State == State.SetDefaults)
			{
				Description		= @"WSTemaSlopCOLOR";
				Name			= @"WSTemaSlopCOLOR";
				Calculate		= Calculate.OnBarClose;
				IsOverlay			= true;
				DisplayInDataBox	= true;
				DrawOnPricePanel	= true;
				DrawHorizontalGridLines	= true;
				DrawVerticalGridLines	= true;
				PaintPriceMarkers		= true;
				ScaleJustification		= NinjaTrader.Gui.Chart.ScaleJustification.Right;				
				IsSuspendedWhileInactive	= true;
				// Period also sets the warm-up: bars whose index is below it are skipped and left
				// without a value.
				Period					= 14;
				UpColor				= Brushes.LimeGreen;
				DnColor				= Brushes.Red;
				ColorSlope			= true;
				// Cyan remains the color of any bar the slope logic leaves unset, which happens
				// when the average is flat or ColorSlope is off.
				AddPlot(new Stroke(Brushes.Cyan, 4), PlotStyle.Line, "ELTENIA_EMA_Slope_Color");
			}
		}

		protected override void OnBarUpdate()
		{
			// Because the Range attribute keeps Period at 1 or more, the second check is always
			// the one that decides the warm-up.
			if (CurrentBars[0] < 1 || CurrentBars[0] < Period) return;
			
			// Smoothing factor k = 2/(Period+1); with Period 14, k ≈ 0.1333, so an input of 100
			// after a previous value of 98 gives 100·0.1333 + 98·0.8667 ≈ 98.27.
			Value[0] = CurrentBar == 0 ? Input[0] : Input[0] * (2.0 / (1 + Period)) + (1.0 - 2.0 / (1 + Period)) * Value[1];
			
			// IsRising and IsFalling compare the current value with the previous one; equal values
			// match neither branch and the bar keeps the default stroke.
			if (IsRising(Value) && ColorSlope)
			{
				PlotBrushes[0][0] 	
				= UpColor;
			}

			if (IsFalling(Value) && ColorSlope)
			{
				PlotBrushes[0][0] 	
				= DnColor;
			}
		}

		#region Properties
		/// <summary>
		/// Range keeps Period at 1 or more, which also keeps the divisor 1 + Period positive.
		/// </summary>
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Period", Description="Number of bars to include in the calculation", Order=1, GroupName="Parameters")]
		public int Period
		{ get; set; }

		/// <summary>
		/// Brushes are not written to XML directly; the hidden string property beside each brush
		/// carries it when settings are saved and restored.
		/// </summary>
		[XmlIgnore()]
		[Display(Name="Up Color", Description="Color for rising condition", Order=3, GroupName="Parameters")]
		[NinjaScriptProperty]
		public System.Windows.Media.Brush UpColor
		{ get; set; }

		/// <summary>
		/// Converts through the Serialize helpers, so restoring the string rebuilds UpColor.
		/// </summary>
		[Browsable(false)]
		public string UpColorSerializable
		{
			get { return Serialize.BrushToString(UpColor); }
			set { UpColor = Serialize.StringToBrush(value); }
		}

		[NinjaScriptProperty]
		[XmlIgnore()]
		[Display(Name="Down Color", Description="Color for falling condition", Order=4, GroupName="Parameters")]
		public System.Windows.Media.Brush DnColor
		{ get; set; }

		/// <summary>
		/// Same string round trip for DnColor.
		/// </summary>
		[Browsable(false)]
		public string DnColorSerializable
		{
			get { return Serialize.BrushToString(DnColor); }
			set { DnColor = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// When false, neither branch sets PlotBrushes and the whole line draws in the default
		/// cyan.
		/// </summary>
		[Display(Name="Enable Slope Color?", Description="Color the plot?", Order=2, GroupName="Parameters")]
		[NinjaScriptProperty]
		public bool ColorSlope
		{ get; set; }

		/// <summary>
		/// Named access to the single plot's values for other scripts.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore()]
		public Series<double> ELTENIA_EMA_Slope_Color
		{
			get { return Values[0]; }
		}
		#endregion

	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Instances created by the methods below, reused when a later call asks for identical
		/// settings.
		/// </summary>
		private WSTemaSlopCOLOR[] cachedWSTemaSlopCOLOR;
		public WSTemaSlopCOLOR WSTemaSlopCOLOR(int period, bool colorSlope, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor)
		{
			return WSTemaSlopCOLOR(Input, period, colorSlope, upColor, dnColor);
		}

		public WSTemaSlopCOLOR WSTemaSlopCOLOR(ISeries<double> input, int period, bool colorSlope, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor)
		{
			// An instance matches only when all four parameters and the input agree; any
			// difference creates a new instance carrying the requested settings.
			if (cachedWSTemaSlopCOLOR != null)
				for (int idx = 0; idx < cachedWSTemaSlopCOLOR.Length; idx++)
					if (cachedWSTemaSlopCOLOR[idx] != null && cachedWSTemaSlopCOLOR[idx].Period == period && cachedWSTemaSlopCOLOR[idx].ColorSlope == colorSlope && cachedWSTemaSlopCOLOR[idx].UpColor == upColor && cachedWSTemaSlopCOLOR[idx].DnColor == dnColor && cachedWSTemaSlopCOLOR[idx].EqualsInput(input))
						return cachedWSTemaSlopCOLOR[idx];
			return CacheIndicator<WSTemaSlopCOLOR>(new WSTemaSlopCOLOR(){ Period = period, ColorSlope = colorSlope, UpColor = upColor, DnColor = dnColor }, input, ref cachedWSTemaSlopCOLOR);
		}
	}
}

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	public partial class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// Market Analyzer and strategy overloads forward to the hosted indicator, so they share
		/// its cache.
		/// </summary>
		public Indicators.WSTemaSlopCOLOR WSTemaSlopCOLOR(int period, bool colorSlope, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor)
		{
			return indicator.WSTemaSlopCOLOR(Input, period, colorSlope, upColor, dnColor);
		}

		public Indicators.WSTemaSlopCOLOR WSTemaSlopCOLOR(ISeries<double> input , int period, bool colorSlope, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor)
		{
			return indicator.WSTemaSlopCOLOR(input, period, colorSlope, upColor, dnColor);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.WSTemaSlopCOLOR WSTemaSlopCOLOR(int period, bool colorSlope, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor)
		{
			return indicator.WSTemaSlopCOLOR(Input, period, colorSlope, upColor, dnColor);
		}

		public Indicators.WSTemaSlopCOLOR WSTemaSlopCOLOR(ISeries<double> input , int period, bool colorSlope, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor)
		{
			return indicator.WSTemaSlopCOLOR(input, period, colorSlope, upColor, dnColor);
		}
	}
}

#endregion
