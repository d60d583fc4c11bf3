/*
 * Tracks the high and low inside two daily time windows, an opening range and a pre-session, from
 * the input's value on each completed bar. It plots each window's midpoint, high and low next to
 * the session's open. Each nested Range keeps its window's extremes and a Closed flag. OnBarUpdate
 * first feeds every bar's time and value to both ranges, and only then lets SetLevels copy a
 * closed range into its three plots. The ranges are built in State.Configure from the start and
 * end strings, so those strings must be set before that state. The generated region adds cached
 * factory methods for indicators and strategies.
 */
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
	/// Each day, the high and low of the input over the opening range and over the pre-session (a
	/// window that may run past midnight), and the day's open. Each level appears once its window has
	/// closed and holds until the window opens again.
	/// </summary>
	public class ELTENIAOpenRange : Indicator
	{
		/// <summary>
		/// Null until State.Configure builds them; OnBarUpdate relies on that having happened.
		/// </summary>
		private Range openingRange, preSession;
		/// <summary>
		/// Open of the latest session's first bar; 0 until such a bar has been seen.
		/// </summary>
		private double dayOpen;

		/// <summary>The high and low of the input over one window of each day.</summary>
		private class Range
		{
			private readonly TimeWindow window;
			/// <summary>
			/// Start of the window occurrence being tracked, as returned by window.Opening. It
			/// stays default(DateTime) until a bar has fallen inside a window.
			/// </summary>
			private DateTime opening;
			/// <summary>
			/// Only meaningful once a bar has fallen inside a window. They are built from one input
			/// value per bar, so with closes as input they span closes, not bar highs and lows.
			/// </summary>
			public double High, Low;
			/// <summary>
			/// True from the first bar after a window ends until the first bar of its next
			/// occurrence.
			/// </summary>
			public bool Closed;

			public Range(string start, string end) { window = new TimeWindow(start, end); }

			public void Update(DateTime time, double value)
			{
				// Outside the window, Closed turns true only if some occurrence has been seen, so
				// no levels appear before the first window has both started and ended. Inside it,
				// an Opening value different from the stored one marks the first bar of a new
				// occurrence.
				if (!window.Contains(time))
					Closed = opening != default(DateTime);
				else if (window.Opening(time) != opening)
				{
					// The first bar of this day's window.
					opening	= window.Opening(time);
					// Restarting from this bar's value and clearing Closed hides the previous
					// occurrence's levels until this one ends.
					High	= Low = value;
					Closed	= false;
				}
				else
				{
					// Later bars of the same occurrence: values 100, 103 and 99 leave High at 103
					// and Low at 99.
					High	= Math.Max(High, value);
					Low		= Math.Min(Low, value);
				}
			}
		}

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"Opening range and pre-session high, low and midpoint, and the day's open.";
				Name						= "ELTENIAOpenRange";
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DisplayInDataBox			= true;
				DrawOnPricePanel			= true;
				IsSuspendedWhileInactive	= true;
				OpeningRangeTZSelector		= WTWSTTimeZonesOR.Chart_Time;
				S_OpeningRangeStart			= "09:30";
				S_OpeningRangeEnd			= "10:00";
				PreSessionType				= WTWSTPreSessionTypeOR.Full_Period;
				PreSessionTZSelector		= WTWSTTimeZonesOR.Chart_Time;
				S_PreSessionStart			= "17:00";
				S_PreSessionEnd				= "08:30";
				// SetLevels writes mid, high and low at midPlot, midPlot + 1 and midPlot + 2. The
				// opening range must therefore occupy plots 0–2 and the pre-session plots 3–5; the
				// day open is plot 6.
				AddPlot(Brushes.Gray, "OR mid");
				AddPlot(Brushes.Blue, "OR high");
				AddPlot(Brushes.Red, "OR low");
				AddPlot(Brushes.Black, "Pre-session mid");
				AddPlot(Brushes.Blue, "Pre-session high");
				AddPlot(Brushes.Red, "Pre-session low");
				AddPlot(Brushes.Orange, "Day open");
			}
			else if (State == State.Configure)
			{
				// Built from the property strings as they stand when State.Configure runs.
				openingRange	= new Range(S_OpeningRangeStart, S_OpeningRangeEnd);
				preSession		= new Range(S_PreSessionStart, S_PreSessionEnd);
			}
		}

		protected override void OnBarUpdate()
		{
			// Written on every bar, so the session's open is repeated across all of its bars.
			if (Bars.IsFirstBarOfSession)
				dayOpen = Open[0];
			Values[6][0] = dayOpen;

			// Updating before SetLevels lets a range's levels appear on the very bar that first
			// falls outside its window. With 09:30–10:00, that is the first bar stamped after
			// 10:00.
			openingRange.Update(Time[0], Input[0]);
			preSession.Update(Time[0], Input[0]);
			SetLevels(openingRange, 0);
			SetLevels(preSession, 3);
		}

		/// <summary>
		/// Writes one range's midpoint, high and low into the three consecutive plots that start at
		/// midPlot.
		/// </summary>
		private void SetLevels(Range range, int midPlot)
		{
			// While a window is open or has never completed, these plots are left unset for this
			// bar.
			if (!range.Closed)
				return;
			// Example: High 4210 and Low 4190 give a midpoint of 4200.
			Values[midPlot][0]		= (range.High + range.Low) / 2;
			Values[midPlot + 1][0]	= range.High;
			Values[midPlot + 2][0]	= range.Low;
		}

		#region Properties
		/// <summary>
		/// The time zone selectors and the pre-session type are part of the key the generated
		/// factory matches cached instances on.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "Opening range time zone", Order = 1, GroupName = "Parameters")]
		public WTWSTTimeZonesOR OpeningRangeTZSelector
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Opening range start", Description = "HH:mm", Order = 2, GroupName = "Parameters")]
		public string S_OpeningRangeStart
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Opening range end", Description = "HH:mm", Order = 3, GroupName = "Parameters")]
		public string S_OpeningRangeEnd
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Pre-session type", Order = 4, GroupName = "Parameters")]
		public WTWSTPreSessionTypeOR PreSessionType
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Pre-session time zone", Order = 5, GroupName = "Parameters")]
		public WTWSTTimeZonesOR PreSessionTZSelector
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Pre-session start", Description = "HH:mm", Order = 6, GroupName = "Parameters")]
		public string S_PreSessionStart
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Pre-session end", Description = "HH:mm", Order = 7, GroupName = "Parameters")]
		public string S_PreSessionEnd
		{ get; set; }
		#endregion
	}
}

/// <summary>The windows' times are the chart's.</summary>
public enum WTWSTTimeZonesOR
{
	Chart_Time
}

/// <summary>The pre-session is the whole window between its start and end.</summary>
public enum WTWSTPreSessionTypeOR
{
	Full_Period
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private ELTENIAOpenRange[] cacheELTENIAOpenRange;
		public ELTENIAOpenRange ELTENIAOpenRange(WTWSTTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, WTWSTPreSessionTypeOR preSessionType, WTWSTTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			// Uses the calling script's own Input as the series.
			return ELTENIAOpenRange(Input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}

		public ELTENIAOpenRange ELTENIAOpenRange(ISeries<double> input, WTWSTTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, WTWSTPreSessionTypeOR preSessionType, WTWSTTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			// Cached instances are matched on every parameter and on the input. The time strings
			// compare by value, so "9:30" and "09:30" are different keys.
			if (cacheELTENIAOpenRange != null)
				for (int idx = 0; idx < cacheELTENIAOpenRange.Length; idx++)
					if (cacheELTENIAOpenRange[idx] != null && cacheELTENIAOpenRange[idx].OpeningRangeTZSelector == openingRangeTZSelector && cacheELTENIAOpenRange[idx].S_OpeningRangeStart == s_OpeningRangeStart && cacheELTENIAOpenRange[idx].S_OpeningRangeEnd == s_OpeningRangeEnd && cacheELTENIAOpenRange[idx].PreSessionType == preSessionType && cacheELTENIAOpenRange[idx].PreSessionTZSelector == preSessionTZSelector && cacheELTENIAOpenRange[idx].S_PreSessionStart == s_PreSessionStart && cacheELTENIAOpenRange[idx].S_PreSessionEnd == s_PreSessionEnd && cacheELTENIAOpenRange[idx].EqualsInput(input))
						return cacheELTENIAOpenRange[idx];
			// No match: a new instance with these settings goes to CacheIndicator, along with the
			// cache array by reference.
			return CacheIndicator<ELTENIAOpenRange>(new ELTENIAOpenRange(){ OpeningRangeTZSelector = openingRangeTZSelector, S_OpeningRangeStart = s_OpeningRangeStart, S_OpeningRangeEnd = s_OpeningRangeEnd, PreSessionType = preSessionType, PreSessionTZSelector = preSessionTZSelector, S_PreSessionStart = s_PreSessionStart, S_PreSessionEnd = s_PreSessionEnd }, input, ref cacheELTENIAOpenRange);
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
		public Indicators.ELTENIAOpenRange ELTENIAOpenRange(WTWSTTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, WTWSTPreSessionTypeOR preSessionType, WTWSTTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			return indicator.ELTENIAOpenRange(Input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}

		public Indicators.ELTENIAOpenRange ELTENIAOpenRange(ISeries<double> input , WTWSTTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, WTWSTPreSessionTypeOR preSessionType, WTWSTTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			return indicator.ELTENIAOpenRange(input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}
	}
}

#endregion

