#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Swing points of the input: a swing high is a value above the Strength values on each side of
	/// it, a swing low one below them; each is known Strength bars after it. Plot 0 holds the last
	/// swing high and plot 1 the last swing low until the next one.
	/// </summary>
	public class ELTENIASwinger : Indicator
	{
		private double swingHigh, swingLow;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"Last swing high and swing low of the input.";
				Name						= "ELTENIASwinger";
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DisplayInDataBox			= true;
				DrawOnPricePanel			= true;
				IsSuspendedWhileInactive	= true;
				Strength					= 5;
				AddPlot(new Stroke(Brushes.Green, 2), PlotStyle.Dot, "SwingHigh");
				AddPlot(new Stroke(Brushes.Red, 2), PlotStyle.Dot, "SwingLow");
			}
		}

		protected override void OnBarUpdate()
		{
			int swing = SwingAt(Input, Strength, CurrentBar);
			if (swing > 0)
				swingHigh = Input[Strength];
			if (swing < 0)
				swingLow = Input[Strength];
			// Nothing is plotted before the first swing of each kind is known.
			if (swingHigh > 0)
				SwingHigh[0] = swingHigh;
			if (swingLow > 0)
				SwingLow[0] = swingLow;
		}

		/// <summary>
		/// 1 when the value strength bars ago is above the strength values on each side of it, -1
		/// when it is below them, else 0 (also while fewer than 2 × strength + 1 bars exist).
		/// </summary>
		internal static int SwingAt(ISeries<double> input, int strength, int currentBar)
		{
			if (currentBar < 2 * strength)
				return 0;
			double pivot = input[strength];
			bool isHigh = true, isLow = true;
			for (int i = 1; i <= strength; i++)
			{
				isHigh	&= pivot > input[strength - i] && pivot > input[strength + i];
				isLow	&= pivot < input[strength - i] && pivot < input[strength + i];
			}
			return isHigh ? 1 : isLow ? -1 : 0;
		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name = "Strength", Description = "Bars on each side of a swing point", Order = 1, GroupName = "Parameters")]
		public int Strength
		{ get; set; }

		private Series<double> SwingHigh
		{
			get { return Values[0]; }
		}

		private Series<double> SwingLow
		{
			get { return Values[1]; }
		}
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private ELTENIASwinger[] cacheELTENIASwinger;
		public ELTENIASwinger ELTENIASwinger(int strength)
		{
			return ELTENIASwinger(Input, strength);
		}

		public ELTENIASwinger ELTENIASwinger(ISeries<double> input, int strength)
		{
			if (cacheELTENIASwinger != null)
				for (int idx = 0; idx < cacheELTENIASwinger.Length; idx++)
					if (cacheELTENIASwinger[idx] != null && cacheELTENIASwinger[idx].Strength == strength && cacheELTENIASwinger[idx].EqualsInput(input))
						return cacheELTENIASwinger[idx];
			return CacheIndicator<ELTENIASwinger>(new ELTENIASwinger(){ Strength = strength }, input, ref cacheELTENIASwinger);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.ELTENIASwinger ELTENIASwinger(int strength)
		{
			return indicator.ELTENIASwinger(Input, strength);
		}

		public Indicators.ELTENIASwinger ELTENIASwinger(ISeries<double> input , int strength)
		{
			return indicator.ELTENIASwinger(input, strength);
		}
	}
}

#endregion

