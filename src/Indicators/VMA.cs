/*
 * Computes a variable moving average: an exponential average whose smoothing factor is scaled each
 * bar by the absolute value of a CMO of the input over VolatilityPeriod. The line therefore
 * follows price faster when that reading is large and flattens when it is near zero. The base
 * factor comes from Period at Configure, and the CMO is created once data is loaded, both before
 * any bar is processed. The generated section adds cached VMA factory methods to every Indicator
 * and Strategy.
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
	public class VMA : Indicator
	{
		private CMO cmo;
		private double sc;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description							= NinjaTrader.Custom.Resource.NinjaScriptIndicatorDescriptionVMA;
				Name								= NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameVMA;
				IsSuspendedWhileInactive			= true;
				IsOverlay							= true;
				Period								= 9;
				VolatilityPeriod					= 9;
				
				AddPlot(Brushes.DodgerBlue, NinjaTrader.Custom.Resource.NinjaScriptIndicatorNameVMA);
			}
			else if (State == State.Configure)
			{				
				sc = 2.0 / (Period + 1);
			}
			else if (State == State.DataLoaded)
			{				
				// Built on Inputs[0], so the CMO reads the same series this indicator smooths.
				cmo = CMO(Inputs[0], VolatilityPeriod);
			}
		}

		protected override void OnBarUpdate()
		{
			if (CurrentBar == 0)
			{
				Value[0] = Input[0];
				return;
			}
			
			// Dividing by 100 turns the reading into a fraction. While the CMO stays within ±100,
			// the effective factor below stays between 0 and sc.
			double vi = Math.Abs(cmo[0]) / 100;
			double result = sc * vi;
			// With Period 9 (sc 0.2), a CMO of 50 gives a factor of 0.1, so a previous value of
			// 100 and an input of 110 yield 101. A CMO of 0 leaves the value unchanged.
			Value[0] = result * Input[0] + (1 - result) * Value[1];
			
		}

		#region Properties
		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "Period", GroupName = "NinjaScriptParameters", Order = 0)]
		public int Period
		{ get; set; }


		[Range(1, int.MaxValue), NinjaScriptProperty]
		[Display(ResourceType = typeof(Custom.Resource), Name = "VolatilityPeriod", GroupName = "NinjaScriptParameters", Order = 1)]
		public int VolatilityPeriod
		{ get; set; }
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private VMA[] cacheVMA;
		public VMA VMA(int period, int volatilityPeriod)
		{
			return VMA(Input, period, volatilityPeriod);
		}

		public VMA VMA(ISeries<double> input, int period, int volatilityPeriod)
		{
			if (cacheVMA != null)
				for (int idx = 0; idx < cacheVMA.Length; idx++)
					if (cacheVMA[idx] != null && cacheVMA[idx].Period == period && cacheVMA[idx].VolatilityPeriod == volatilityPeriod && cacheVMA[idx].EqualsInput(input))
						return cacheVMA[idx];
			return CacheIndicator<VMA>(new VMA(){ Period = period, VolatilityPeriod = volatilityPeriod }, input, ref cacheVMA);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.VMA VMA(int period, int volatilityPeriod)
		{
			return indicator.VMA(Input, period, volatilityPeriod);
		}

		public Indicators.VMA VMA(ISeries<double> input , int period, int volatilityPeriod)
		{
			return indicator.VMA(input, period, volatilityPeriod);
		}
	}
}

#endregion

