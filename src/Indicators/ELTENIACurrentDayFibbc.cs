/*
 * On each completed bar, plots running levels of the current session: its high, low and open, a
 * pivot built from them and the bar's close, and seven retracements measured down from the high.
 * OnBarUpdate restarts the running values on a session's first bar and widens them on every later
 * bar. It then writes all eleven plots by index, in the order SetDefaults added them. The
 * generated region adds factory methods on Indicator and Strategy that return a cached instance
 * when the parameters and input match one already made, and create one otherwise.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Fibonacci levels of the current day so far. Plots: 0 the day's high, 1 its low, 2 its open,
	/// 3 the pivot (high + low + last close) / 3, 4–10 the retracements high − ratio × range. Ratios
	/// are in percent.
	/// </summary>
	public class ELTENIACurrentDayFibbc : Indicator
	{
		/// <summary>
		/// Running values of the session in progress. They persist between OnBarUpdate calls and
		/// are reset on each session's first bar; dayOpen is set only there.
		/// </summary>
		private double dayHigh, dayLow, dayOpen;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"Fibonacci retracements of the current day's range so far.";
				Name						= "ELTENIACurrentDayFibbc";
				// OnBarUpdate runs once per completed bar, so the levels do not include the bar
				// still forming.
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DrawOnPricePanel			= true;
				IsSuspendedWhileInactive	= true;
				CalcMode					= WTWSTCalcModeFCD.Intraday_Data;
				// Percent of the range below the high: 50 places a level halfway between high and
				// low, 0 puts it on the high and 100 on the low.
				FibRetracementRatio1		= 11.4;
				FibRetracementRatio2		= 23.6;
				FibRetracementRatio3		= 38.2;
				FibRetracementRatio4		= 50;
				FibRetracementRatio5		= 61.8;
				FibRetracementRatio6		= 76.4;
				FibRetracementRatio7		= 88.8;
				// OnBarUpdate writes Values by index, so adding, removing or reordering these
				// calls changes which level each index holds.
				AddPlot(Brushes.Green, "Day high");
				AddPlot(Brushes.Red, "Day low");
				AddPlot(Brushes.Orange, "Day open");
				AddPlot(Brushes.Yellow, "Pivot");
				// These seven become Values[4] through Values[10], matching the seven-element
				// ratio array in OnBarUpdate.
				for (int i = 1; i <= 7; i++)
					AddPlot(Brushes.Gray, "Retracement " + i);
			}
		}

		protected override void OnBarUpdate()
		{
			// Starting from this bar keeps the previous session's extremes from carrying into the
			// new one.
			if (Bars.IsFirstBarOfSession)
			{
				dayHigh	= High[0];
				dayLow	= Low[0];
				dayOpen	= Open[0];
			}
			// On the session's first bar these leave the just-reset values unchanged; afterwards
			// they only widen. For example, a running high of 100 and a bar high of 102 give 102.
			dayHigh	= Math.Max(dayHigh, High[0]);
			dayLow	= Math.Min(dayLow, Low[0]);

			// Never negative, because dayHigh stays at or above dayLow. A zero range, as on a
			// single flat bar, puts every retracement on the high.
			double range = dayHigh - dayLow;
			double[] retracements = { FibRetracementRatio1, FibRetracementRatio2, FibRetracementRatio3, FibRetracementRatio4, FibRetracementRatio5, FibRetracementRatio6, FibRetracementRatio7 };
			Values[0][0] = dayHigh;
			Values[1][0] = dayLow;
			Values[2][0] = dayOpen;
			// Uses the current bar's close, so the pivot moves on every bar: high 110, low 100 and
			// close 105 give (110 + 100 + 105) / 3 = 105.
			Values[3][0] = (dayHigh + dayLow + Close[0]) / 3;
			// Example: high 110, low 100, range 10 and ratio 38.2 give 110 − 0.382 × 10 = 106.18.
			// Ratios above 100 put the level below the low.
			for (int i = 0; i < 7; i++)
				Values[4 + i][0] = dayHigh - retracements[i] / 100 * range;
		}

		#region Properties
		/// <summary>
		/// Part of the key the generated factory matches cached instances on, along with the seven
		/// ratios and the input series.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "Calculation mode", Order = 1, GroupName = "Parameters")]
		public WTWSTCalcModeFCD CalcMode
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 1 (%)", Order = 2, GroupName = "Parameters")]
		public double FibRetracementRatio1
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 2 (%)", Order = 3, GroupName = "Parameters")]
		public double FibRetracementRatio2
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 3 (%)", Order = 4, GroupName = "Parameters")]
		public double FibRetracementRatio3
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 4 (%)", Order = 5, GroupName = "Parameters")]
		public double FibRetracementRatio4
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 5 (%)", Order = 6, GroupName = "Parameters")]
		public double FibRetracementRatio5
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 6 (%)", Order = 7, GroupName = "Parameters")]
		public double FibRetracementRatio6
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 7 (%)", Order = 8, GroupName = "Parameters")]
		public double FibRetracementRatio7
		{ get; set; }
		#endregion
	}
}

/// <summary>The levels are computed from the chart's own bars.</summary>
public enum WTWSTCalcModeFCD
{
	Intraday_Data
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private ELTENIACurrentDayFibbc[] cacheELTENIACurrentDayFibbc;
		/// <summary>
		/// Uses the calling script's own Input as the series.
		/// </summary>
		public ELTENIACurrentDayFibbc ELTENIACurrentDayFibbc(WTWSTCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return ELTENIACurrentDayFibbc(Input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}

		public ELTENIACurrentDayFibbc ELTENIACurrentDayFibbc(ISeries<double> input, WTWSTCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			// Linear search of the cache. Ratios are compared with exact double equality, so
			// values that differ only by rounding create separate instances.
			if (cacheELTENIACurrentDayFibbc != null)
				for (int idx = 0; idx < cacheELTENIACurrentDayFibbc.Length; idx++)
					if (cacheELTENIACurrentDayFibbc[idx] != null && cacheELTENIACurrentDayFibbc[idx].CalcMode == calcMode && cacheELTENIACurrentDayFibbc[idx].FibRetracementRatio1 == fibRetracementRatio1 && cacheELTENIACurrentDayFibbc[idx].FibRetracementRatio2 == fibRetracementRatio2 && cacheELTENIACurrentDayFibbc[idx].FibRetracementRatio3 == fibRetracementRatio3 && cacheELTENIACurrentDayFibbc[idx].FibRetracementRatio4 == fibRetracementRatio4 && cacheELTENIACurrentDayFibbc[idx].FibRetracementRatio5 == fibRetracementRatio5 && cacheELTENIACurrentDayFibbc[idx].FibRetracementRatio6 == fibRetracementRatio6 && cacheELTENIACurrentDayFibbc[idx].FibRetracementRatio7 == fibRetracementRatio7 && cacheELTENIACurrentDayFibbc[idx].EqualsInput(input))
						return cacheELTENIACurrentDayFibbc[idx];
			// No match: a new instance carrying these parameters is handed to CacheIndicator,
			// together with the cache array by reference so that it can change the array.
			return CacheIndicator<ELTENIACurrentDayFibbc>(new ELTENIACurrentDayFibbc(){ CalcMode = calcMode, FibRetracementRatio1 = fibRetracementRatio1, FibRetracementRatio2 = fibRetracementRatio2, FibRetracementRatio3 = fibRetracementRatio3, FibRetracementRatio4 = fibRetracementRatio4, FibRetracementRatio5 = fibRetracementRatio5, FibRetracementRatio6 = fibRetracementRatio6, FibRetracementRatio7 = fibRetracementRatio7 }, input, ref cacheELTENIACurrentDayFibbc);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategies forward to the indicator's factory, so they draw from the same cache.
		/// </summary>
		public Indicators.ELTENIACurrentDayFibbc ELTENIACurrentDayFibbc(WTWSTCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return indicator.ELTENIACurrentDayFibbc(Input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}

		public Indicators.ELTENIACurrentDayFibbc ELTENIACurrentDayFibbc(ISeries<double> input , WTWSTCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return indicator.ELTENIACurrentDayFibbc(input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}
	}
}

#endregion

