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

		/// <summary>Weights window … 1 over the last window values, the newest weighing most.</summary>
		protected static double WeightedAverage(ISeries<double> series, int window)
		{
			double sum = 0, weights = 0;
			for (int i = 0; i < window; i++)
			{
				sum += (window - i) * series[i];
				weights += window - i;
			}
			return sum / weights;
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

	/// <summary>Weighted moving average: weights period … 1, the newest bar weighing most.</summary>
	public class WMA : PeriodIndicator
	{
		protected override void OnBarUpdate() { Value[0] = WeightedAverage(Input, Window); }
	}

	/// <summary>Volume-weighted moving average.</summary>
	public class VWMA : PeriodIndicator
	{
		protected override void OnBarUpdate()
		{
			double sum = 0, volume = 0;
			for (int i = 0; i < Window; i++)
			{
				sum += Input[i] * Volume[i];
				volume += Volume[i];
			}
			Value[0] = volume > 0 ? sum / volume : Input[0];
		}
	}

	/// <summary>Triangular moving average: the SMA of price over (N + 1) / 2 bars, averaged again over N / 2 + 1 bars (both (N + 1) / 2 for an odd N).</summary>
	public class TMA : PeriodIndicator
	{
		private Series<double> inner;

		protected override void OnBarUpdate()
		{
			if (inner == null)
				inner = new Series<double>(this);
			int first = (Period + 1) / 2, second = Period / 2 + 1;
			double sum = 0;
			for (int i = 0; i < Math.Min(first, CurrentBar + 1); i++)
				sum += Input[i];
			inner[0] = sum / Math.Min(first, CurrentBar + 1);
			sum = 0;
			for (int i = 0; i < Math.Min(second, CurrentBar + 1); i++)
				sum += inner[i];
			Value[0] = sum / Math.Min(second, CurrentBar + 1);
		}
	}

	/// <summary>Triple exponential moving average: 3·EMA − 3·EMA(EMA) + EMA(EMA(EMA)).</summary>
	public class TEMA : PeriodIndicator
	{
		private double ema1, ema2, ema3;

		protected override void OnBarUpdate()
		{
			double k = 2.0 / (1 + Period);
			if (CurrentBar == 0)
				ema1 = ema2 = ema3 = Input[0];
			else
			{
				ema1 = k * Input[0] + (1 - k) * ema1;
				ema2 = k * ema1 + (1 - k) * ema2;
				ema3 = k * ema2 + (1 - k) * ema3;
			}
			Value[0] = 3 * ema1 - 3 * ema2 + ema3;
		}
	}

	/// <summary>Hull moving average: the WMA over √period of 2·WMA(period / 2) − WMA(period).</summary>
	public class HMA : PeriodIndicator
	{
		private Series<double> diff;

		protected override void OnBarUpdate()
		{
			if (diff == null)
				diff = new Series<double>(this);
			diff[0] = 2 * WeightedAverage(Input, Math.Min(Math.Max(1, Period / 2), CurrentBar + 1)) - WeightedAverage(Input, Window);
			Value[0] = WeightedAverage(diff, Math.Min(Math.Max(1, (int)Math.Sqrt(Period)), CurrentBar + 1));
		}
	}

	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private SMA[] cacheSMA;
		private MAX[] cacheMAX;
		private MIN[] cacheMIN;
		private CMO[] cacheCMO;
		private WMA[] cacheWMA;
		private VWMA[] cacheVWMA;
		private TMA[] cacheTMA;
		private TEMA[] cacheTEMA;
		private HMA[] cacheHMA;

		public SMA SMA(ISeries<double> input, int period) { return Period(input, period, ref cacheSMA); }
		public MAX MAX(ISeries<double> input, int period) { return Period(input, period, ref cacheMAX); }
		public MIN MIN(ISeries<double> input, int period) { return Period(input, period, ref cacheMIN); }
		public CMO CMO(ISeries<double> input, int period) { return Period(input, period, ref cacheCMO); }
		public WMA WMA(ISeries<double> input, int period) { return Period(input, period, ref cacheWMA); }
		public VWMA VWMA(ISeries<double> input, int period) { return Period(input, period, ref cacheVWMA); }
		public TMA TMA(ISeries<double> input, int period) { return Period(input, period, ref cacheTMA); }
		public TEMA TEMA(ISeries<double> input, int period) { return Period(input, period, ref cacheTEMA); }
		public HMA HMA(ISeries<double> input, int period) { return Period(input, period, ref cacheHMA); }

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
