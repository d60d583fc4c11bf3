/*
 * Draws a trailing trend line on each completed bar: below the input while the trend is up and
 * above it while the trend is down, flipping when the input crosses the line. State.DataLoaded
 * builds an ATR and the chosen moving average over the input, both with period Smooth. OnBarUpdate
 * then forms bands an offset either side of the average, reads the previous bar's direction from
 * the trend series, and either continues that side's line or starts the other one. On a flip it
 * can colour the bar, draw an arrow and raise an alert. The trend series is public, so other
 * scripts can read the direction.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Core;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// SuperTrend: a trailing line below price in an up-trend and above it in a down-trend, flipping
	/// when the input closes through it. The line sits the offset away from a moving average of the
	/// input; the offset is the average true range, which Adaptive mode scales by how directional the
	/// input has been, so the line hugs price in trends and widens in chop.
	/// </summary>
	public class ELTENIASuperTrend : Indicator
	{
		/// <summary>
		/// Typed as ISeries&lt;double&gt; so that any of the moving averages chosen in
		/// State.DataLoaded can sit behind it.
		/// </summary>
		private ISeries<double> average;
		private ATR atr;
		/// <summary>
		/// Holds 1 or -1 for every bar, so the next bar can read the previous direction through
		/// trend[1].
		/// </summary>
		private Series<double> trend;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"SuperTrend line around a moving average, offset by the average true range.";
				Name						= "ELTENIASuperTrend";
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DisplayInDataBox			= true;
				DrawOnPricePanel			= true;
				PaintPriceMarkers			= true;
				ScaleJustification			= NinjaTrader.Gui.Chart.ScaleJustification.Right;
				IsSuspendedWhileInactive	= true;
				Smode						= WTWSTSuperTrendMode.ATR;
				MaType						= WTWSTMovingAverageType.HMA;
				// One period serves the ATR, the moving average and the efficiency ratio's
				// look-back.
				Smooth						= 14;
				ShowArrows					= true;
				ColorBars					= true;
				PlayAlert					= false;
				BarColorUp					= Brushes.DodgerBlue;
				BarColorDown				= Brushes.Red;
				// These are Values[0] and Values[1], exposed below as UpTrend and DownTrend. On
				// any bar, only the plot for that bar's direction is written.
				AddPlot(new Stroke(Brushes.DodgerBlue, 2), PlotStyle.Line, "UpTrend");
				AddPlot(new Stroke(Brushes.Red, 2), PlotStyle.Line, "DownTrend");
			}
			else if (State == State.DataLoaded)
			{
				trend	= new Series<double>(this);
				// Built here rather than in SetDefaults because it needs the loaded input and the
				// final property values.
				atr		= ATR(Input, Smooth);
				switch (MaType)
				{
					case WTWSTMovingAverageType.SMA:	average = SMA(Input, Smooth); break;
					case WTWSTMovingAverageType.WMA:	average = WMA(Input, Smooth); break;
					case WTWSTMovingAverageType.VWMA:	average = VWMA(Input, Smooth); break;
					case WTWSTMovingAverageType.TEMA:	average = TEMA(Input, Smooth); break;
					case WTWSTMovingAverageType.HMA:	average = HMA(Input, Smooth); break;
					case WTWSTMovingAverageType.EMA:	average = EMA(Input, Smooth); break;
					// VMA takes two periods; both are set to Smooth.
					case WTWSTMovingAverageType.VMA:	average = VMA(Input, Smooth, Smooth); break;
					// Any value without its own case, TMA included, falls through to TMA.
					default:							average = TMA(Input, Smooth); break;
				}
			}
		}

		/// <summary>
		/// Net move over the period divided by the sum of the bar-to-bar moves: 1 for a straight run,
		/// near 0 for chop.
		/// </summary>
		private double EfficiencyRatio()
		{
			// Capped by CurrentBar so the look-back never reaches before the first bar. On bar 0
			// the loop does not run and the ratio is 0.
			int bars = Math.Min(Smooth, CurrentBar);
			double path = 0;
			// Input[i] is i bars back, so this sums each bar-to-bar move over the look-back.
			for (int i = 0; i < bars; i++)
				path += Math.Abs(Input[i] - Input[i + 1]);
			// Example: inputs 100, 101, 102, 103 give a path of 3 and a net move of 3, so the
			// ratio is 1. Inputs 100, 102, 100, 102 give a path of 6 and a net move of 2, so the
			// ratio is 0.33. A zero path returns 0 instead of dividing by zero.
			return path > 0 ? Math.Abs(Input[0] - Input[bars]) / path : 0;
		}

		protected override void OnBarUpdate()
		{
			// In Adaptive mode the offset runs from half the true range in a clean trend to one and a
			// half times it in chop.
			double offset	= Smode == WTWSTSuperTrendMode.Adaptive ? atr[0] * (1.5 - EfficiencyRatio()) : atr[0];
			double lower	= average[0] - offset;
			double upper	= average[0] + offset;

			// The first bar has no prior direction, so it starts up on the lower band and leaves
			// DownTrend unset.
			if (CurrentBar == 0)
			{
				trend[0]	= 1;
				UpTrend[0]	= lower;
				return;
			}

			// Only the previous bar's active plot was written, so the previous trend selects which
			// of the two plots to read.
			double line = trend[1] > 0 ? UpTrend[1] : DownTrend[1];
			if (trend[1] > 0)
			{
				// Input below the up line flips the trend, and the down line starts fresh at the
				// upper band.
				if (Input[0] < line)
				{
					trend[0]		= -1;
					DownTrend[0]	= upper;
				}
				else
				{
					trend[0]		= 1;
					// Ratchet: the up line can rise but never fall while the trend lasts. A
					// previous line of 98 with a lower band of 97 stays at 98; with a lower band
					// of 99 it becomes 99.
					UpTrend[0]		= Math.Max(lower, line);
				}
			}
			else
			{
				if (Input[0] > line)
				{
					// Input above the down line flips the trend up, and the up line starts fresh
					// at the lower band.
					trend[0]		= 1;
					UpTrend[0]		= lower;
				}
				else
				{
					trend[0]		= -1;
					// Mirror ratchet: the down line can fall but never rise while the trend lasts.
					DownTrend[0]	= Math.Min(upper, line);
				}
			}

			if (ColorBars)
			{
				BarBrush = trend[0] > 0 ? BarColorUp : BarColorDown;
				// The candle outline is changed only when an outline brush has been chosen.
				if (Outline_Color != null)
					CandleOutlineBrush = Outline_Color;
			}

			// Compares with the previous bar, so arrows and alerts fire only on the bar where the
			// direction changes.
			if (trend[0] != trend[1])
			{
				if (ShowArrows)
				{
					// CurrentBar in the tag gives each flip its own arrow instead of moving a
					// single one. Arrows sit two ticks beyond the bar's extreme.
					if (trend[0] > 0)
						Draw.ArrowUp(this, "SuperTrendUp" + CurrentBar, false, 0, Low[0] - 2 * TickSize, BarColorUp);
					else
						Draw.ArrowDown(this, "SuperTrendDown" + CurrentBar, false, 0, High[0] + 2 * TickSize, BarColorDown);
				}
				// Uses a fixed alert id and a 10-second rearm, with a sound file under the
				// platform's install folder.
				if (PlayAlert)
					Alert("SuperTrend", Priority.Medium, trend[0] > 0 ? "SuperTrend turned up" : "SuperTrend turned down", string.Format(@"{0}sounds\{1}", Globals.InstallDir, "Alert1.wav"), 10, Brushes.Black, trend[0] > 0 ? BarColorUp : BarColorDown);
			}
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(Name = "Offset mode", Order = 1, GroupName = "Parameters")]
		public WTWSTSuperTrendMode Smode
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Moving average", Order = 2, GroupName = "Parameters")]
		public WTWSTMovingAverageType MaType
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name = "Period", Order = 3, GroupName = "Parameters")]
		public int Smooth
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Show arrows", Order = 4, GroupName = "Parameters")]
		public bool ShowArrows
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Color bars", Order = 5, GroupName = "Parameters")]
		public bool ColorBars
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Play alert", Order = 6, GroupName = "Parameters")]
		public bool PlayAlert
		{ get; set; }

		/// <summary>
		/// Brushes are kept out of XML. Each one has a string twin that stores it through
		/// Serialize, so it survives saving and restoring.
		/// </summary>
		[XmlIgnore]
		[Display(Name = "Bar color up", Order = 7, GroupName = "Colors")]
		public Brush BarColorUp
		{ get; set; }

		[Browsable(false)]
		public string BarColorUpSerializable
		{
			get { return Serialize.BrushToString(BarColorUp); }
			set { BarColorUp = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Bar color down", Order = 8, GroupName = "Colors")]
		public Brush BarColorDown
		{ get; set; }

		[Browsable(false)]
		public string BarColorDownSerializable
		{
			get { return Serialize.BrushToString(BarColorDown); }
			set { BarColorDown = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Candle outline", Order = 9, GroupName = "Colors")]
		public Brush Outline_Color
		{ get; set; }

		[Browsable(false)]
		public string Outline_ColorSerializable
		{
			get { return Serialize.BrushToString(Outline_Color); }
			set { Outline_Color = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Private aliases for the plot series, in AddPlot order.
		/// </summary>
		private Series<double> UpTrend
		{
			get { return Values[0]; }
		}

		private Series<double> DownTrend
		{
			get { return Values[1]; }
		}

		/// <summary>1 while the trend is up, -1 while it is down.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Trend
		{
			get { return trend; }
		}
		#endregion
	}
}

/// <summary>ATR offsets the line by the average true range; Adaptive scales it by the efficiency ratio.</summary>
public enum WTWSTSuperTrendMode
{
	ATR, Adaptive
}

/// <summary>The moving average the SuperTrend line is centred on.</summary>
public enum WTWSTMovingAverageType
{
	SMA, WMA, VWMA, TEMA, HMA, EMA, VMA, TMA
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private ELTENIASuperTrend[] cacheELTENIASuperTrend;
		public ELTENIASuperTrend ELTENIASuperTrend(WTWSTSuperTrendMode smode, WTWSTMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			// Uses the calling script's own Input as the series.
			return ELTENIASuperTrend(Input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}

		public ELTENIASuperTrend ELTENIASuperTrend(ISeries<double> input, WTWSTSuperTrendMode smode, WTWSTMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			// Matching compares the six parameters and the input. The colour properties are not
			// among them.
			if (cacheELTENIASuperTrend != null)
				for (int idx = 0; idx < cacheELTENIASuperTrend.Length; idx++)
					if (cacheELTENIASuperTrend[idx] != null && cacheELTENIASuperTrend[idx].Smode == smode && cacheELTENIASuperTrend[idx].MaType == maType && cacheELTENIASuperTrend[idx].Smooth == smooth && cacheELTENIASuperTrend[idx].ShowArrows == showArrows && cacheELTENIASuperTrend[idx].ColorBars == colorBars && cacheELTENIASuperTrend[idx].PlayAlert == playAlert && cacheELTENIASuperTrend[idx].EqualsInput(input))
						return cacheELTENIASuperTrend[idx];
			// No match: a new instance with these settings goes to CacheIndicator, with the cache
			// array by reference.
			return CacheIndicator<ELTENIASuperTrend>(new ELTENIASuperTrend(){ Smode = smode, MaType = maType, Smooth = smooth, ShowArrows = showArrows, ColorBars = colorBars, PlayAlert = playAlert }, input, ref cacheELTENIASuperTrend);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategy overloads forward to the indicator's factory and share its cache.
		/// </summary>
		public Indicators.ELTENIASuperTrend ELTENIASuperTrend(WTWSTSuperTrendMode smode, WTWSTMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			return indicator.ELTENIASuperTrend(Input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}

		public Indicators.ELTENIASuperTrend ELTENIASuperTrend(ISeries<double> input , WTWSTSuperTrendMode smode, WTWSTMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			return indicator.ELTENIASuperTrend(input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}
	}
}

#endregion

