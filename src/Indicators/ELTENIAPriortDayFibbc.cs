/*
 * Plots levels of the previous trading session on each completed bar: its high, low and close, a
 * pivot, five retracements down from its high and five expansions on each side of its range. As
 * bars arrive it tracks the running high, low and close of the session in progress. On the first
 * bar of the next session it copies them into the prior-day fields, which then drive every plot
 * until the following rollover. Nothing is plotted until a first rollover has happened. The
 * generated region adds cached factory methods for indicators and strategies.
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
	/// Fibonacci levels of the prior trading day. Plots: 0 its high, 1 its low, 2 its close, 3 the
	/// pivot (high + low + close) / 3, 4–8 the retracements high − ratio × range, 9–13 the expansions
	/// low + ratio × range above the high, 14–18 high − ratio × range below the low. Ratios are in
	/// percent.
	/// </summary>
	public class ELTENIAPriortDayFibbc : Indicator
	{
		/// <summary>
		/// The day fields follow the session in progress. The prior fields hold the snapshot taken
		/// at the last rollover and stay fixed for the whole next session.
		/// </summary>
		private double dayHigh, dayLow, dayClose, priorHigh, priorLow, priorClose;
		/// <summary>
		/// False until the first rollover after the chart's first bar; it gates all plotting.
		/// </summary>
		private bool hasPriorDay;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"Fibonacci retracements and expansions of the prior day's range.";
				Name						= "ELTENIAPriortDayFibbc";
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DrawOnPricePanel			= true;
				IsSuspendedWhileInactive	= true;
				SessionType					= WTWSTSessionTypeFPD.Trading_Hours;
				CalcMode					= WTWSTCalcModeFPD.Intraday_Data;
				// Percent of the prior range measured down from the prior high.
				FibRetracementRatio1		= 23.6;
				FibRetracementRatio2		= 38.2;
				FibRetracementRatio3		= 50;
				FibRetracementRatio4		= 61.8;
				FibRetracementRatio5		= 78.6;
				// Percent of the prior range measured up from the low and down from the high, so
				// values above 100 land outside the range.
				FibExpansionRatio1			= 138.2;
				FibExpansionRatio2			= 161.8;
				FibExpansionRatio3			= 200;
				FibExpansionRatio4			= 261.8;
				FibExpansionRatio5			= 300;
				// OnBarUpdate writes Values by index, so this order and the three loops below fix
				// which level each index holds.
				AddPlot(Brushes.LightGreen, "Prior high");
				AddPlot(Brushes.Green, "Prior low");
				AddPlot(Brushes.Brown, "Prior close");
				AddPlot(Brushes.Yellow, "Pivot");
				// Retracements become Values[4]–[8], upward expansions [9]–[13] and downward
				// expansions [14]–[18]. Each loop matches a five-element ratio array in
				// OnBarUpdate.
				for (int i = 1; i <= 5; i++)
					AddPlot(Brushes.Gray, "Retracement " + i);
				for (int i = 1; i <= 5; i++)
					AddPlot(Brushes.Gray, "Expansion up " + i);
				for (int i = 1; i <= 5; i++)
					AddPlot(Brushes.Gray, "Expansion down " + i);
			}
		}

		protected override void OnBarUpdate()
		{
			// Days follow the trading sessions of the chart's own bars; the day rolls over once, on
			// the first tick of the session's first bar.
			if (Bars.IsFirstBarOfSession && IsFirstTickOfBar)
			{
				// On the chart's first bar no session has been tracked yet, so the snapshot is
				// skipped. The first session loaded becomes the first prior day at the next
				// rollover.
				if (CurrentBar > 0)
				{
					priorHigh	= dayHigh;
					priorLow	= dayLow;
					priorClose	= dayClose;
					hasPriorDay	= true;
				}
				// Restarting from this bar keeps the finished session's extremes out of the new
				// one. The Math.Max and Math.Min below then leave these values unchanged on this
				// bar.
				dayHigh	= High[0];
				dayLow	= Low[0];
			}
			dayHigh		= Math.Max(dayHigh, High[0]);
			dayLow		= Math.Min(dayLow, Low[0]);
			// Overwritten on every bar, so at rollover it holds the last close of the session that
			// just ended.
			dayClose	= Close[0];

			// Before any prior day exists, the plots are left unset.
			if (!hasPriorDay)
				return;

			// Example: prior high 110, low 100 and close 104 give a range of 10 and a pivot of 314
			// / 3 ≈ 104.67.
			double range = priorHigh - priorLow;
			// The arrays are rebuilt each bar from the properties. Element i maps to plots 4 + i,
			// 9 + i and 14 + i.
			double[] retracements	= { FibRetracementRatio1, FibRetracementRatio2, FibRetracementRatio3, FibRetracementRatio4, FibRetracementRatio5 };
			double[] expansions		= { FibExpansionRatio1, FibExpansionRatio2, FibExpansionRatio3, FibExpansionRatio4, FibExpansionRatio5 };
			Values[0][0] = priorHigh;
			Values[1][0] = priorLow;
			Values[2][0] = priorClose;
			// Unlike a running pivot, this stays constant for the whole session, because all three
			// of its inputs come from the snapshot.
			Values[3][0] = (priorHigh + priorLow + priorClose) / 3;
			for (int i = 0; i < 5; i++)
			{
				// With the example range, a ratio of 61.8 gives 110 − 6.18 = 103.82.
				Values[4 + i][0]	= priorHigh - retracements[i] / 100 * range;
				// With the example range, 161.8 gives 100 + 16.18 = 116.18, which is 6.18 above
				// the high. A ratio of 100 would put the level on the high.
				Values[9 + i][0]	= priorLow + expansions[i] / 100 * range;
				// Mirror of the upward level: 161.8 gives 110 − 16.18 = 93.82, which is 6.18 below
				// the low, so each pair sits the same distance outside the range.
				Values[14 + i][0]	= priorHigh - expansions[i] / 100 * range;
			}
		}

		#region Properties
		/// <summary>
		/// SessionType and CalcMode are part of the key the generated factory matches cached
		/// instances on.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "Session type", Order = 1, GroupName = "Parameters")]
		public WTWSTSessionTypeFPD SessionType
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Calculation mode", Order = 2, GroupName = "Parameters")]
		public WTWSTCalcModeFPD CalcMode
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 1 (%)", Order = 3, GroupName = "Parameters")]
		public double FibRetracementRatio1
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 2 (%)", Order = 4, GroupName = "Parameters")]
		public double FibRetracementRatio2
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 3 (%)", Order = 5, GroupName = "Parameters")]
		public double FibRetracementRatio3
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 4 (%)", Order = 6, GroupName = "Parameters")]
		public double FibRetracementRatio4
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Retracement 5 (%)", Order = 7, GroupName = "Parameters")]
		public double FibRetracementRatio5
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Expansion 1 (%)", Order = 8, GroupName = "Parameters")]
		public double FibExpansionRatio1
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Expansion 2 (%)", Order = 9, GroupName = "Parameters")]
		public double FibExpansionRatio2
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Expansion 3 (%)", Order = 10, GroupName = "Parameters")]
		public double FibExpansionRatio3
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Expansion 4 (%)", Order = 11, GroupName = "Parameters")]
		public double FibExpansionRatio4
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Expansion 5 (%)", Order = 12, GroupName = "Parameters")]
		public double FibExpansionRatio5
		{ get; set; }
		#endregion
	}
}

/// <summary>Days follow the trading sessions.</summary>
public enum WTWSTSessionTypeFPD
{
	Trading_Hours
}

/// <summary>The levels are computed from the chart's own bars.</summary>
public enum WTWSTCalcModeFPD
{
	Intraday_Data
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private ELTENIAPriortDayFibbc[] cacheELTENIAPriortDayFibbc;
		public ELTENIAPriortDayFibbc ELTENIAPriortDayFibbc(WTWSTSessionTypeFPD sessionType, WTWSTCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			// Uses the calling script's own Input as the series.
			return ELTENIAPriortDayFibbc(Input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}

		public ELTENIAPriortDayFibbc ELTENIAPriortDayFibbc(ISeries<double> input, WTWSTSessionTypeFPD sessionType, WTWSTCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			// Matching compares all twelve parameters and the input. Ratios use exact double
			// equality, so values that differ only by rounding create separate instances.
			if (cacheELTENIAPriortDayFibbc != null)
				for (int idx = 0; idx < cacheELTENIAPriortDayFibbc.Length; idx++)
					if (cacheELTENIAPriortDayFibbc[idx] != null && cacheELTENIAPriortDayFibbc[idx].SessionType == sessionType && cacheELTENIAPriortDayFibbc[idx].CalcMode == calcMode && cacheELTENIAPriortDayFibbc[idx].FibRetracementRatio1 == fibRetracementRatio1 && cacheELTENIAPriortDayFibbc[idx].FibRetracementRatio2 == fibRetracementRatio2 && cacheELTENIAPriortDayFibbc[idx].FibRetracementRatio3 == fibRetracementRatio3 && cacheELTENIAPriortDayFibbc[idx].FibRetracementRatio4 == fibRetracementRatio4 && cacheELTENIAPriortDayFibbc[idx].FibRetracementRatio5 == fibRetracementRatio5 && cacheELTENIAPriortDayFibbc[idx].FibExpansionRatio1 == fibExpansionRatio1 && cacheELTENIAPriortDayFibbc[idx].FibExpansionRatio2 == fibExpansionRatio2 && cacheELTENIAPriortDayFibbc[idx].FibExpansionRatio3 == fibExpansionRatio3 && cacheELTENIAPriortDayFibbc[idx].FibExpansionRatio4 == fibExpansionRatio4 && cacheELTENIAPriortDayFibbc[idx].FibExpansionRatio5 == fibExpansionRatio5 && cacheELTENIAPriortDayFibbc[idx].EqualsInput(input))
						return cacheELTENIAPriortDayFibbc[idx];
			// No match: a new instance carrying these parameters is handed to CacheIndicator, with
			// the cache array by reference.
			return CacheIndicator<ELTENIAPriortDayFibbc>(new ELTENIAPriortDayFibbc(){ SessionType = sessionType, CalcMode = calcMode, FibRetracementRatio1 = fibRetracementRatio1, FibRetracementRatio2 = fibRetracementRatio2, FibRetracementRatio3 = fibRetracementRatio3, FibRetracementRatio4 = fibRetracementRatio4, FibRetracementRatio5 = fibRetracementRatio5, FibExpansionRatio1 = fibExpansionRatio1, FibExpansionRatio2 = fibExpansionRatio2, FibExpansionRatio3 = fibExpansionRatio3, FibExpansionRatio4 = fibExpansionRatio4, FibExpansionRatio5 = fibExpansionRatio5 }, input, ref cacheELTENIAPriortDayFibbc);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategy overloads forward to the indicator's factory, so strategies and indicators
		/// share one cache.
		/// </summary>
		public Indicators.ELTENIAPriortDayFibbc ELTENIAPriortDayFibbc(WTWSTSessionTypeFPD sessionType, WTWSTCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			return indicator.ELTENIAPriortDayFibbc(Input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}

		public Indicators.ELTENIAPriortDayFibbc ELTENIAPriortDayFibbc(ISeries<double> input , WTWSTSessionTypeFPD sessionType, WTWSTCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			return indicator.ELTENIAPriortDayFibbc(input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}
	}
}

#endregion

