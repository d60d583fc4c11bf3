/*
 * Computes the average true range of each bar. The first bar uses its high minus its low. Each
 * later bar takes the true range against the previous close and folds it into a running mean that
 * grows to Period bars and then smooths over Period. The generated section adds ATR factory
 * methods to every Indicator and Strategy, and these return a cached instance when one with the
 * same period and input exists.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.Data;
#endregion

// This namespace holds Indicators in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Indicators
{
	public class ATR : Indicator
	{
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description							= NinjaTrader.Custom.Resource.NinjaScriptIndicatorDescriptionATR;
				Name								= NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameATR;
				IsSuspendedWhileInactive			= true;
				
				Period								= 14;
							
				AddPlot(Brushes.DarkCyan, NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameATR);
			}
		}

		protected override void OnBarUpdate()
		{
			double currentHigh = High[0];
			double currentLow = Low[0];
			
			// Bar 0 has no previous close, so its own range seeds the series that later bars read
			// through Value[1].
			if (CurrentBar == 0)
			{
				Value[0] = currentHigh - currentLow;
				return;
			}
			
			double previousClose = Close[1];
			
			// True range also covers gaps: with a previous close of 10, a high of 12 and a low of
			// 11, it is max(1, 1, 2) = 2 rather than the bar's own range of 1.
			double trueRange = Math.Max(Math.Abs(currentLow - previousClose), Math.Max((currentHigh - currentLow), Math.Abs(currentHigh - previousClose)));
			
			// Until Period bars exist, the divisor is the bar count, so this is a plain mean of
			// all ranges so far. With Period 14, bar 4 gives (4 × previous + TR) / 5, and from bar
			// 13 on it is (13 × previous + TR) / 14.
			Value[0] = (Math.Min((CurrentBar+1), Period) - 1) * Value[1] + trueRange;
			Value[0] /= Math.Min((CurrentBar+1), Period);
		}

		#region Properties
		[NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Period", GroupName = "NinjaScriptParameters", Order = 0)]
		[Range(1, int.MaxValue)]
		public int Period
		{ get; set; }
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private ATR[] cacheATR;
		public ATR ATR(int period)
		{
			return ATR(Input, period);
		}

		public ATR ATR(ISeries<double> input, int period)
		{
			if (cacheATR != null)
				for (int idx = 0; idx < cacheATR.Length; idx++)
					if (cacheATR[idx] != null && cacheATR[idx].Period == period && cacheATR[idx].EqualsInput(input))
						return cacheATR[idx];
			return CacheIndicator<ATR>(new ATR(){ Period = period }, input, ref cacheATR);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.ATR ATR(int period)
		{
			return indicator.ATR(Input, period);
		}

		public Indicators.ATR ATR(ISeries<double> input , int period)
		{
			return indicator.ATR(input, period);
		}
	}
}

#endregion

