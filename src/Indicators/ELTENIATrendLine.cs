#region Using declarations
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Core;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Automatic trend lines: a falling line through the last two swing highs when the later one is
	/// lower, a rising line through the last two swing lows when the later one is higher. Swings have
	/// Strength bars on each side. Signal is 1 on the bar the input closes above the current falling
	/// line, -1 on the bar it closes below the current rising line, else 0; a broken line is done.
	/// </summary>
	public class ELTENIATrendLine : Indicator
	{
		private Series<double> signal;
		private Line falling, rising;
		private double lastHigh, lastLow;
		private int lastHighBar = -1, lastLowBar = -1, lineCount;
		private readonly List<Line> drawn = new List<Line>();

		/// <summary>A line through two points (bar index, value), drawn under its own tag.</summary>
		private class Line
		{
			public int X1, X2;
			public double Y1, Y2;
			public string Tag;
			public Brush Brush;
			public double ValueAt(int bar) { return Y1 + (Y2 - Y1) * (bar - X1) / (X2 - X1); }
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"Automatic trend lines through the last two swing highs and lows.";
				Name						= "ELTENIATrendLine";
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DrawOnPricePanel			= true;
				IsSuspendedWhileInactive	= true;
				Strength					= 5;
				NumberOfTrendLines			= 2;
				OldTrendsOpacity			= 50;
				AlertOnBreak				= false;
			}
			else if (State == State.DataLoaded)
				signal = new Series<double>(this);
		}

		protected override void OnBarUpdate()
		{
			signal[0] = 0;
			int swing = NinjaTrader.NinjaScript.Indicators.ELTENIASwinger.SwingAt(Input, Strength, CurrentBar);
			double pivot = swing != 0 ? Input[Strength] : 0;
			int pivotBar = CurrentBar - Strength;
			if (swing > 0)
			{
				if (lastHighBar >= 0 && pivot < lastHigh)
					NewLine(ref falling, lastHighBar, lastHigh, pivotBar, pivot, Brushes.Red);
				lastHigh	= pivot;
				lastHighBar	= pivotBar;
			}
			if (swing < 0)
			{
				if (lastLowBar >= 0 && pivot > lastLow)
					NewLine(ref rising, lastLowBar, lastLow, pivotBar, pivot, Brushes.Green);
				lastLow		= pivot;
				lastLowBar	= pivotBar;
			}

			if (falling != null && Input[0] > falling.ValueAt(CurrentBar))
			{
				signal[0]	= 1;
				Break(falling, "Trend line broken upwards");
				falling		= null;
			}
			if (rising != null && Input[0] < rising.ValueAt(CurrentBar))
			{
				signal[0]	= -1;
				Break(rising, "Trend line broken downwards");
				rising		= null;
			}

			// The current lines reach to this bar.
			foreach (Line line in new[] { falling, rising })
				if (line != null)
					Draw.Line(this, line.Tag, false, CurrentBar - line.X1, line.Y1, 0, line.ValueAt(CurrentBar), line.Brush, DashStyleHelper.Solid, 2);
		}

		/// <summary>Makes the new current line of one kind, falling or rising.</summary>
		private void NewLine(ref Line current, int x1, double y1, int x2, double y2, Brush brush)
		{
			Line line = new Line { X1 = x1, Y1 = y1, X2 = x2, Y2 = y2, Brush = brush, Tag = "TrendLine" + lineCount++ };
			current = line;
			// Lines before this one are redrawn faded, and only NumberOfTrendLines stay on the chart,
			// besides the current lines, which are never taken off.
			foreach (Line old in drawn)
			{
				Brush faded = old.Brush.Clone();
				faded.Opacity = OldTrendsOpacity / 100.0;
				faded.Freeze();
				Draw.Line(this, old.Tag, false, CurrentBar - old.X1, old.Y1, CurrentBar - old.X2, old.Y2, faded, DashStyleHelper.Solid, 1);
			}
			drawn.Add(line);
			for (int i = 0; i < drawn.Count && drawn.Count > Math.Max(0, NumberOfTrendLines); )
				if (drawn[i] == falling || drawn[i] == rising)
					i++;
				else
				{
					RemoveDrawObject(drawn[i].Tag);
					drawn.RemoveAt(i);
				}
		}

		private void Break(Line line, string message)
		{
			if (AlertOnBreak)
				Alert("TrendLineBreak", Priority.Medium, message, string.Format(@"{0}sounds\{1}", Globals.InstallDir, "Alert2.wav"), 10, Brushes.Black, line.Brush);
		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name = "Strength", Description = "Bars on each side of a swing point", Order = 1, GroupName = "Parameters")]
		public int Strength
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Number of trend lines", Order = 2, GroupName = "Parameters")]
		public int NumberOfTrendLines
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Old trends opacity", Description = "Percent", Order = 3, GroupName = "Parameters")]
		public int OldTrendsOpacity
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Alert on break", Order = 4, GroupName = "Parameters")]
		public bool AlertOnBreak
		{ get; set; }

		/// <summary>1 on a break above the falling line, -1 on a break below the rising line, else 0.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Signal
		{
			get { return signal; }
		}
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private ELTENIATrendLine[] cacheELTENIATrendLine;
		public ELTENIATrendLine ELTENIATrendLine(int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return ELTENIATrendLine(Input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}

		public ELTENIATrendLine ELTENIATrendLine(ISeries<double> input, int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			if (cacheELTENIATrendLine != null)
				for (int idx = 0; idx < cacheELTENIATrendLine.Length; idx++)
					if (cacheELTENIATrendLine[idx] != null && cacheELTENIATrendLine[idx].Strength == strength && cacheELTENIATrendLine[idx].NumberOfTrendLines == numberOfTrendLines && cacheELTENIATrendLine[idx].OldTrendsOpacity == oldTrendsOpacity && cacheELTENIATrendLine[idx].AlertOnBreak == alertOnBreak && cacheELTENIATrendLine[idx].EqualsInput(input))
						return cacheELTENIATrendLine[idx];
			return CacheIndicator<ELTENIATrendLine>(new ELTENIATrendLine(){ Strength = strength, NumberOfTrendLines = numberOfTrendLines, OldTrendsOpacity = oldTrendsOpacity, AlertOnBreak = alertOnBreak }, input, ref cacheELTENIATrendLine);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		public Indicators.ELTENIATrendLine ELTENIATrendLine(int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return indicator.ELTENIATrendLine(Input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}

		public Indicators.ELTENIATrendLine ELTENIATrendLine(ISeries<double> input , int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return indicator.ELTENIATrendLine(input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}
	}
}

#endregion

