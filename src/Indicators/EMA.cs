/*
 * Computes an exponential moving average of the input series. The smoothing weights are derived
 * once from Period when the indicator is configured, and each bar blends the new input with the
 * previous average. The generated section adds EMA factory methods to every Indicator and Strategy
 * that reuse a cached instance with the same period and input.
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
	/// <summary>
	/// Plots an Exponential Moving Average of the bar closing price.
	/// </summary>
	public class EMA : Indicator
	{	          
		/// <summary>
		/// These are set in the Configure state and read on every bar, so OnBarUpdate relies on
		/// Configure having run first.
		/// </summary>
		private double		constant1, constant2;
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description		= NinjaTrader.Custom.Resource.NinjaScriptIndicatorDescriptionEMA;
				Name			= NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameEMA;
				IsOverlay		= true;
				IsSuspendedWhileInactive	= true;
				Period			= 14;
				
				AddPlot(Brushes.Goldenrod, NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameEMA);
			}
			else if (State == State.Configure)
			{
				// 2.0 makes the division floating-point, since 2 / (1 + Period) in ints would be
				// 0. With Period 14, constant1 is 2/15 ≈ 0.133 and constant2 ≈ 0.867, and the two
				// always sum to 1.
				constant1		= 2.0 / ( 1 + Period );
				constant2		= 1 - ( 2.0 / ( 1 + Period ) );	
			}
          }

          protected override void OnBarUpdate()
          {
               // Bar 0 has no earlier average, so it starts at the input itself. Later, with
               // Period 14, a previous value of 100 and an input of 115 give 115 × 0.133 + 0.867 ×
               // 100 ≈ 102.
               Value[0] = CurrentBar == 0 ? Input[0] : Input[0] * constant1 + constant2 * Value[1];
          }
              

		#region Properties
		/// <summary>
		/// The lower bound of 1 keeps the denominator 1 + Period at 2 or more.
		/// </summary>
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Period", GroupName = "NinjaScriptParameters", Order = 0)]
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
		private EMA[] cacheEMA;
		public EMA EMA(int period)
		{
			return EMA(Input, period);
		}

		public EMA EMA(ISeries<double> input, int period)
		{
			// An existing instance is reused only when both period and input match; otherwise
			// CacheIndicator receives a new one along with the cache array.
			if (cacheEMA != null)
				for (int idx = 0; idx < cacheEMA.Length; idx++)
					if (cacheEMA[idx] != null && cacheEMA[idx].Period == period && cacheEMA[idx].EqualsInput(input))
						return cacheEMA[idx];
			return CacheIndicator<EMA>(new EMA(){ Period = period }, input, ref cacheEMA);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.EMA EMA(int period)
		{
			return indicator.EMA(Input, period);
		}

		public Indicators.EMA EMA(ISeries<double> input , int period)
		{
			return indicator.EMA(input, period);
		}
	}
}

#endregion

