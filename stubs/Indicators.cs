// Stand-in for the trading platform (the host that loads these scripts): the built-in indicators
// that the scripts compute from, each with its ordinary formula, and their factories on Indicator.
// Over the first bars each one uses the bars there are.
#region Using declarations
using System;
using System.Windows.Media;
using NinjaTrader.Gui;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>Base of the built-ins that take one period.</summary>
	public abstract class PeriodIndicator : Indicator
	{
		public int Period { get; set; }

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Name = GetType().Name;
				Period = 14;
				AddPlot(Brushes.Goldenrod, Name);
			}
		}

		/// <summary>How many bars the window holds on this bar.</summary>
		protected int Window { get { return Math.Min(Period, CurrentBar + 1); } }
	}

	/// <summary>Simple moving average.</summary>
	public class SMA : PeriodIndicator
	{
		protected override void OnBarUpdate()
		{
			double sum = 0;
			for (int i = 0; i < Window; i++)
				sum += Input[i];
			Value[0] = sum / Window;
		}
	}

	/// <summary>Highest value over the period.</summary>
	public class MAX : PeriodIndicator
	{
		protected override void OnBarUpdate()
		{
			double max = Input[0];
			for (int i = 1; i < Window; i++)
				max = Math.Max(max, Input[i]);
			Value[0] = max;
		}
	}

	/// <summary>Lowest value over the period.</summary>
	public class MIN : PeriodIndicator
	{
		protected override void OnBarUpdate()
		{
			double min = Input[0];
			for (int i = 1; i < Window; i++)
				min = Math.Min(min, Input[i]);
			Value[0] = min;
		}
	}

	/// <summary>Chande momentum oscillator: 100 × (gains − losses) / (gains + losses) over the period.</summary>
	public class CMO : PeriodIndicator
	{
		protected override void OnBarUpdate()
		{
			double up = 0, down = 0;
			for (int i = 0; i < Math.Min(Period, CurrentBar); i++)
			{
				double change = Input[i] - Input[i + 1];
				if (change > 0) up += change; else down -= change;
			}
			Value[0] = up + down == 0 ? 0 : 100 * (up - down) / (up + down);
		}
	}

	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private SMA[] cacheSMA;
		private MAX[] cacheMAX;
		private MIN[] cacheMIN;
		private CMO[] cacheCMO;

		public SMA SMA(ISeries<double> input, int period) { return Period(input, period, ref cacheSMA); }
		public MAX MAX(ISeries<double> input, int period) { return Period(input, period, ref cacheMAX); }
		public MIN MIN(ISeries<double> input, int period) { return Period(input, period, ref cacheMIN); }
		public CMO CMO(ISeries<double> input, int period) { return Period(input, period, ref cacheCMO); }

		private T Period<T>(ISeries<double> input, int period, ref T[] cache) where T : PeriodIndicator, new()
		{
			if (cache != null)
				foreach (T cached in cache)
					if (cached.Period == period && cached.EqualsInput(input))
						return cached;
			return CacheIndicator<T>(new T { Period = period }, input, ref cache);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		private Indicators.Indicator helper;

		/// <summary>The platform's helper through which a strategy's indicator factories run.</summary>
		protected Indicators.Indicator indicator
		{
			get { return helper ?? (helper = new Indicators.Indicator { Parent = this }); }
		}
	}
}
