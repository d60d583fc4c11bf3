/*
 * Computes a running volume-weighted average of the input, restarting at each trading session's
 * first bar or at the first bar inside a daily custom time window, and draws up to three pairs of
 * bands around it. OnStateChange sets the defaults and the seven plots, parses the window's two
 * times into a TimeWindow in Configure, and creates three running-sum series in DataLoaded;
 * OnBarUpdate relies on all three steps having run. On each bar it either restarts the sums and
 * the session high and low or extends them from the previous bar, then writes the VWAP and, unless
 * bands are off, six band values. Six subclasses carry the same logic under other names, and the
 * generated region gives Indicator and Strategy one cached factory per class, keyed on every
 * setting and the input.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Volume-weighted average price of the input over each session, or over a custom window of each
	/// day, with up to three pairs of bands: standard deviations of price about the VWAP, or quarters
	/// of the session's range so far. Plot 0 is the VWAP; plots 1 to 6 are the upper and lower band of
	/// pairs 1, 2 and 3.
	/// </summary>
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.ELTENIA2VWAPTypeConverter")]
	public class ELTENIA2VWAP : Indicator
	{
		// Totals from the session's or window's start up to each bar, so that a call during a bar
		// replaces that bar's part instead of adding it again.
		private Series<double> sumVolume, sumPriceVolume, sumSquareVolume;
		/// <summary>
		/// Highest high and lowest low since the current session or window began; reset on a
		/// starting bar and widened on each bar after it. Only the Quarter_Range bands read them.
		/// </summary>
		private double sessionHigh, sessionLow;
		/// <summary>
		/// Built in Configure from the two time strings; until then it holds the struct default.
		/// Only read when SessionType is Custom_Hours.
		/// </summary>
		private TimeWindow customWindow;

		/// <summary>
		/// Runs once per state change, in the order SetDefaults, Configure, DataLoaded, so the
		/// window exists and the series are allocated before the first OnBarUpdate.
		/// </summary>
		protected override void OnStateChange()
		{
			// Everything set here becomes the value a new instance starts with, before any
			// Setting=Value or property-grid change is applied.
			if (State == State.SetDefaults)
			{
				Description				= @"Session VWAP with standard-deviation or quarter-range bands.";
				// Taken from the runtime type, so each subclass shows its own class name rather
				// than ELTENIA2VWAP.
				Name					= GetType().Name;
				// With OnBarClose, each bar is processed once, after it has closed.
				Calculate				= Calculate.OnBarClose;
				IsOverlay				= true;
				IsSuspendedWhileInactive	= true;
				// Session averaging with standard-deviation bands is the starting combination; the
				// custom window times apply only under Custom_Hours.
				SessionType				= WSTamaSessionTypeVWAPD.Full_Session;
				BandType				= WSTamaBandTypeVWAPD.Standard_Deviation;
				CustomTZSelector		= WSTamaTimeZonesVWAPD.Chart_Time;
				S_CustomSessionStart	= "09:30";
				S_CustomSessionEnd		= "16:00";
				// The standard-deviation and quarter-range multipliers are kept separately, so
				// switching BandType picks a different set of three without overwriting the other.
				MultiplierSD1			= 1;
				MultiplierSD2			= 2;
				MultiplierSD3			= 3;
				MultiplierQR1			= 1;
				MultiplierQR2			= 2;
				MultiplierQR3			= 3;
				// Plot order fixes the Values indices: 0 is the VWAP, and each later pair is upper
				// then lower. SessionVWAP and the band loop in OnBarUpdate depend on this order.
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "VWAP");
				AddPlot(Brushes.Red, "Upper band 1");
				AddPlot(Brushes.Red, "Lower band 1");
				AddPlot(Brushes.Yellow, "Upper band 2");
				AddPlot(Brushes.Yellow, "Lower band 2");
				AddPlot(Brushes.Blue, "Upper band 3");
				AddPlot(Brushes.Blue, "Lower band 3");
			}
			else if (State == State.Configure)
			{
				// Both strings must parse even under Full_Session, because they are parsed
				// whatever the session type; a bad string fails here in Configure with
				// TimeSpan.Parse's exception.
				customWindow = new TimeWindow(S_CustomSessionStart, S_CustomSessionEnd);
			}
			else if (State == State.DataLoaded)
			{
				// One slot per bar, aligned with the plots, so slot [1] always holds the previous
				// bar's running total.
				sumVolume		= new Series<double>(this);
				sumPriceVolume	= new Series<double>(this);
				sumSquareVolume	= new Series<double>(this);
			}
		}

		/// <summary>
		/// A bar inside a session or window either starts it, seeding the extremes and sums from
		/// this bar alone, or extends the previous bar's totals.
		/// </summary>
		protected override void OnBarUpdate()
		{
			// True when this bar begins a new accumulation; decides whether the previous bar's
			// totals are used.
			bool start;
			if (SessionType == WSTamaSessionTypeVWAPD.Full_Session)
				start = Bars.IsFirstBarOfSession;
			else
			{
				// Outside the window nothing is plotted; each day's window starts on its first bar.
				if (!customWindow.Contains(Time[0]))
					return;
				// A window bar starts a new run if it is the first bar overall, if the previous
				// bar was outside the window, or if the previous bar belonged to another day's
				// window. For 18:00–02:00, bars at 23:00 and 01:00 the next day both open at the
				// first day's 18:00, so they stay in one run.
				start = CurrentBar == 0 || !customWindow.Contains(Time[1])
					|| customWindow.Opening(Time[1]) != customWindow.Opening(Time[0]);
			}

			// Seeding from the current bar keeps the previous session's extremes out of the new
			// range.
			if (start)
			{
				sessionHigh = High[0];
				sessionLow	= Low[0];
			}
			// On a starting bar these just repeat the seed; on later bars they widen the range.
			sessionHigh = Math.Max(sessionHigh, High[0]);
			sessionLow	= Math.Min(sessionLow, Low[0]);

			// The price is Input, not Close, so the indicator averages whatever series it was
			// built on.
			double price		= Input[0];
			// A non-starting bar reads [1], which in window mode was always processed inside the
			// same window, so its totals belong to this run. Example: price 100 vol 10, then 102
			// vol 30 give sums 40, 4060 and 412120.
			sumVolume[0]		= Volume[0] + (start ? 0 : sumVolume[1]);
			sumPriceVolume[0]	= price * Volume[0] + (start ? 0 : sumPriceVolume[1]);
			sumSquareVolume[0]	= price * price * Volume[0] + (start ? 0 : sumSquareVolume[1]);
			// Total volume since the start; if it is zero, both the VWAP and the standard
			// deviation fall back below.
			double volume		= sumVolume[0];

			// With zero total volume the division is skipped and the VWAP equals the current
			// price. From the example: 4060 / 40 = 101.5.
			double vwap		= volume > 0 ? sumPriceVolume[0] / volume : price;
			// Writes Values[0] through the SessionVWAP property.
			SessionVWAP[0]	= vwap;

			// With bands off, the six band plots are left without a value for this bar.
			if (BandType == WSTamaBandTypeVWAPD.None)
				return;

			// The volume-weighted variance of price about the VWAP is E[p²] − VWAP².
			double width = BandType == WSTamaBandTypeVWAPD.Standard_Deviation
				? (volume > 0 ? Math.Sqrt(Math.Max(0, sumSquareVolume[0] / volume - vwap * vwap)) : 0)
				: (sessionHigh - sessionLow) / 4;
			// The multiplier set follows BandType, so the width and the multipliers always come
			// from the same kind of band.
			double[] multipliers = BandType == WSTamaBandTypeVWAPD.Standard_Deviation
				? new[] { MultiplierSD1, MultiplierSD2, MultiplierSD3 }
				: new[] { MultiplierQR1, MultiplierQR2, MultiplierQR3 };

			// Pair 0 writes plots 1 and 2, pair 2 writes plots 5 and 6. With width 2 and
			// multipliers 1, 2, 3 around 101.5, the bands sit at 103.5/99.5, 105.5/97.5 and
			// 107.5/95.5.
			for (int pair = 0; pair < 3; pair++)
			{
				Values[1 + 2 * pair][0] = vwap + multipliers[pair] * width;
				Values[2 + 2 * pair][0] = vwap - multipliers[pair] * width;
			}
		}

		#region Properties
		/// <summary>
		/// Each NinjaScriptProperty is a parameter of the generated factory methods below and part
		/// of their cache match. RefreshProperties.All makes a property grid re-read every property
		/// when this value changes.
		/// </summary>
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		[Display(Name = "Session type", Order = 1, GroupName = "Parameters")]
		public WSTamaSessionTypeVWAPD SessionType
		{ get; set; }

		/// <summary>
		/// None is the only value that skips the band plots; every other name maps to standard
		/// deviation or quarter range.
		/// </summary>
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		[Display(Name = "Band type", Order = 2, GroupName = "Parameters")]
		public WSTamaBandTypeVWAPD BandType
		{ get; set; }

		/// <summary>
		/// TimeWindow compares bar Time values as they are, with no conversion, so times are read
		/// in whatever zone the bars carry.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "Custom session time zone", Order = 3, GroupName = "Parameters")]
		public WSTamaTimeZonesVWAPD CustomTZSelector
		{ get; set; }

		/// <summary>
		/// Parsed with TimeSpan.Parse, so "09:30" means nine and a half hours; a bare number such
		/// as "9" would parse as days.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "Custom session start", Description = "HH:mm", Order = 4, GroupName = "Parameters")]
		public string S_CustomSessionStart
		{ get; set; }

		/// <summary>
		/// If end equals start, the window contains no bar time and nothing is plotted under
		/// Custom_Hours.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "Custom session end", Description = "HH:mm", Order = 5, GroupName = "Parameters")]
		public string S_CustomSessionEnd
		{ get; set; }

		/// <summary>
		/// A multiplier of 0 puts both bands of its pair on the VWAP line.
		/// </summary>
		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name = "SD multiplier 1", Order = 6, GroupName = "Parameters")]
		public double MultiplierSD1
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name = "SD multiplier 2", Order = 7, GroupName = "Parameters")]
		public double MultiplierSD2
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name = "SD multiplier 3", Order = 8, GroupName = "Parameters")]
		public double MultiplierSD3
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name = "Quarter-range multiplier 1", Order = 9, GroupName = "Parameters")]
		public double MultiplierQR1
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name = "Quarter-range multiplier 2", Order = 10, GroupName = "Parameters")]
		public double MultiplierQR2
		{ get; set; }

		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name = "Quarter-range multiplier 3", Order = 11, GroupName = "Parameters")]
		public double MultiplierQR3
		{ get; set; }

		/// <summary>
		/// An output, not a setting: hidden from the property grid and left out of XML
		/// serialization.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> SessionVWAP
		{
			// The same series as plot 0, so reading SessionVWAP[0] gives the value OnBarUpdate
			// just wrote.
			get { return Values[0]; }
		}
		#endregion
	}

	/// <summary>
	/// A window of each day between two times of day, given as "HH:mm" or as TimeSpan.ToString()'s
	/// "hh:mm:ss". A window whose end is before its start runs past midnight.
	/// </summary>
	internal struct TimeWindow
	{
		/// <summary>
		/// Times of day; their order decides between a same-day window and one that runs past
		/// midnight.
		/// </summary>
		private readonly TimeSpan start, end;

		public TimeWindow(string start, string end)
		{
			// Trim lets surrounding spaces through; the invariant culture keeps the colon format
			// independent of the machine's locale.
			this.start	= TimeSpan.Parse(start.Trim(), CultureInfo.InvariantCulture);
			this.end	= TimeSpan.Parse(end.Trim(), CultureInfo.InvariantCulture);
		}

		/// <summary>Whether a bar stamped at this time (its close) falls inside the window.</summary>
		public bool Contains(DateTime barTime)
		{
			// Only the time of day is compared, so every date shares the same window.
			TimeSpan time = barTime.TimeOfDay;
			// The start is open and the end closed, because a bar stamped at the start time closed
			// before the window opened. For 09:30–16:00, 09:30 is out and 16:00 is in; for
			// 18:00–02:00, 23:00 and 01:00 are in, 12:00 is out.
			return start <= end ? time > start && time <= end : time > start || time <= end;
		}

		/// <summary>
		/// When the day's window that holds this bar opened: the bar's date at the start time, a day
		/// earlier for the part of a window after midnight. Each day's window has its own.
		/// </summary>
		public DateTime Opening(DateTime barTime)
		{
			// Example for 18:00–02:00: a bar at 01:00 on the second day gives that date minus one
			// day plus 18:00, the same opening as a 23:00 bar on the first day. For a same-day
			// window the shift is always zero.
			return barTime.Date.AddDays(start > end && barTime.TimeOfDay <= end ? -1 : 0) + start;
		}
	}

	// The same indicator under the other names its callers use, each with its own converter.
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.VWAPTargetsELTENIATypeConverter")]
	public class VWAPTargetsELTENIA : ELTENIA2VWAP { }

	/// <summary>
	/// Same logic as the base class, under another name with its own generated factory and cache;
	/// it declares no converter attribute itself.
	/// </summary>
	public class VWAP2 : ELTENIA2VWAP { }

	/// <summary>
	/// Each of these names also gets its own cache below, so instances of different subclasses with
	/// equal settings are never shared.
	/// </summary>
	[TypeConverter("NinjaTrader.NinjaScript.Indicators.VWAP3TypeConverter")]
	public class VWAP3 : ELTENIA2VWAP { }

	[TypeConverter("NinjaTrader.NinjaScript.Indicators.VWAP4TypeConverter")]
	public class VWAP4 : ELTENIA2VWAP { }

	[TypeConverter("NinjaTrader.NinjaScript.Indicators.VWAP5TypeConverter")]
	public class VWAP5 : ELTENIA2VWAP { }

	[TypeConverter("NinjaTrader.NinjaScript.Indicators.VWAP6TypeConverter")]
	public class VWAP6 : ELTENIA2VWAP { }
}

/// <summary>
/// Full_Session averages from each trading session's first bar, Custom_Hours over a window of each
/// day. Dayily and Custom_Session are the same two values under the names some converters use.
/// </summary>
public enum WSTamaSessionTypeVWAPD
{
	/// <summary>
	/// The aliases have equal underlying values, so Dayily passes OnBarUpdate's Full_Session test
	/// and Custom_Session takes the window path.
	/// </summary>
	Full_Session, Custom_Hours, Dayily = Full_Session, Custom_Session = Custom_Hours
}

/// <summary>
/// The bands: standard deviations (under every name the converters give it), quarters of the
/// session's range, or none.
/// </summary>
public enum WSTamaBandTypeVWAPD
{
	/// <summary>
	/// None is value 2, and the default value 0 is standard deviation.
	/// </summary>
	Standard_Deviation, Quarter_Range, None,
	/// <summary>
	/// Five names share value 0, so any of them compares equal to Standard_Deviation in
	/// OnBarUpdate.
	/// </summary>
	StandardDeviation = Standard_Deviation, StdDevBands = Standard_Deviation, StdErrorBand = Standard_Deviation, Sigma_Deviation = Standard_Deviation
}

/// <summary>The custom window's times are the chart's.</summary>
public enum WSTamaTimeZonesVWAPD
{
	/// <summary>
	/// The only value, and the default of CustomTZSelector.
	/// </summary>
	Chart_Time
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Instances already created through the factory below; searched before a new one is made.
		/// </summary>
		private ELTENIA2VWAP[] cacheELTENIA2VWAP;
		/// <summary>
		/// Uses this script's own Input as the series to average.
		/// </summary>
		public ELTENIA2VWAP ELTENIA2VWAP(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return ELTENIA2VWAP(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public ELTENIA2VWAP ELTENIA2VWAP(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			// Linear scan matching every setting and the input. Doubles must be exactly equal and
			// strings compare ordinally, so "09:30" and "9:30" give two separate instances.
			if (cacheELTENIA2VWAP != null)
				for (int idx = 0; idx < cacheELTENIA2VWAP.Length; idx++)
					if (cacheELTENIA2VWAP[idx] != null && cacheELTENIA2VWAP[idx].SessionType == sessionType && cacheELTENIA2VWAP[idx].BandType == bandType && cacheELTENIA2VWAP[idx].CustomTZSelector == customTZSelector && cacheELTENIA2VWAP[idx].S_CustomSessionStart == s_CustomSessionStart && cacheELTENIA2VWAP[idx].S_CustomSessionEnd == s_CustomSessionEnd && cacheELTENIA2VWAP[idx].MultiplierSD1 == multiplierSD1 && cacheELTENIA2VWAP[idx].MultiplierSD2 == multiplierSD2 && cacheELTENIA2VWAP[idx].MultiplierSD3 == multiplierSD3 && cacheELTENIA2VWAP[idx].MultiplierQR1 == multiplierQR1 && cacheELTENIA2VWAP[idx].MultiplierQR2 == multiplierQR2 && cacheELTENIA2VWAP[idx].MultiplierQR3 == multiplierQR3 && cacheELTENIA2VWAP[idx].EqualsInput(input))
						return cacheELTENIA2VWAP[idx];
			// No match: a new instance with these settings goes to CacheIndicator with the input;
			// the array is passed by ref because the call may replace it.
			return CacheIndicator<ELTENIA2VWAP>(new ELTENIA2VWAP(){ SessionType = sessionType, BandType = bandType, CustomTZSelector = customTZSelector, S_CustomSessionStart = s_CustomSessionStart, S_CustomSessionEnd = s_CustomSessionEnd, MultiplierSD1 = multiplierSD1, MultiplierSD2 = multiplierSD2, MultiplierSD3 = multiplierSD3, MultiplierQR1 = multiplierQR1, MultiplierQR2 = multiplierQR2, MultiplierQR3 = multiplierQR3 }, input, ref cacheELTENIA2VWAP);
		}

		/// <summary>
		/// A cache of its own, separate from the base class's, though the settings and logic are
		/// the same.
		/// </summary>
		private VWAPTargetsELTENIA[] cacheVWAPTargetsELTENIA;
		/// <summary>
		/// Defaults the input to this script's Input, as the base class's factory does.
		/// </summary>
		public VWAPTargetsELTENIA VWAPTargetsELTENIA(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return VWAPTargetsELTENIA(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public VWAPTargetsELTENIA VWAPTargetsELTENIA(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			// Same exact-match rule as for the base class.
			if (cacheVWAPTargetsELTENIA != null)
				for (int idx = 0; idx < cacheVWAPTargetsELTENIA.Length; idx++)
					if (cacheVWAPTargetsELTENIA[idx] != null && cacheVWAPTargetsELTENIA[idx].SessionType == sessionType && cacheVWAPTargetsELTENIA[idx].BandType == bandType && cacheVWAPTargetsELTENIA[idx].CustomTZSelector == customTZSelector && cacheVWAPTargetsELTENIA[idx].S_CustomSessionStart == s_CustomSessionStart && cacheVWAPTargetsELTENIA[idx].S_CustomSessionEnd == s_CustomSessionEnd && cacheVWAPTargetsELTENIA[idx].MultiplierSD1 == multiplierSD1 && cacheVWAPTargetsELTENIA[idx].MultiplierSD2 == multiplierSD2 && cacheVWAPTargetsELTENIA[idx].MultiplierSD3 == multiplierSD3 && cacheVWAPTargetsELTENIA[idx].MultiplierQR1 == multiplierQR1 && cacheVWAPTargetsELTENIA[idx].MultiplierQR2 == multiplierQR2 && cacheVWAPTargetsELTENIA[idx].MultiplierQR3 == multiplierQR3 && cacheVWAPTargetsELTENIA[idx].EqualsInput(input))
						return cacheVWAPTargetsELTENIA[idx];
			// A new instance is created only when no cached one matches.
			return CacheIndicator<VWAPTargetsELTENIA>(new VWAPTargetsELTENIA(){ SessionType = sessionType, BandType = bandType, CustomTZSelector = customTZSelector, S_CustomSessionStart = s_CustomSessionStart, S_CustomSessionEnd = s_CustomSessionEnd, MultiplierSD1 = multiplierSD1, MultiplierSD2 = multiplierSD2, MultiplierSD3 = multiplierSD3, MultiplierQR1 = multiplierQR1, MultiplierQR2 = multiplierQR2, MultiplierQR3 = multiplierQR3 }, input, ref cacheVWAPTargetsELTENIA);
		}

		/// <summary>
		/// Same pattern as above, for VWAP2.
		/// </summary>
		private VWAP2[] cacheVWAP2;
		public VWAP2 VWAP2(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return VWAP2(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		/// <summary>
		/// The lookup and creation differ from the others only in the type and cache used.
		/// </summary>
		public VWAP2 VWAP2(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			if (cacheVWAP2 != null)
				for (int idx = 0; idx < cacheVWAP2.Length; idx++)
					if (cacheVWAP2[idx] != null && cacheVWAP2[idx].SessionType == sessionType && cacheVWAP2[idx].BandType == bandType && cacheVWAP2[idx].CustomTZSelector == customTZSelector && cacheVWAP2[idx].S_CustomSessionStart == s_CustomSessionStart && cacheVWAP2[idx].S_CustomSessionEnd == s_CustomSessionEnd && cacheVWAP2[idx].MultiplierSD1 == multiplierSD1 && cacheVWAP2[idx].MultiplierSD2 == multiplierSD2 && cacheVWAP2[idx].MultiplierSD3 == multiplierSD3 && cacheVWAP2[idx].MultiplierQR1 == multiplierQR1 && cacheVWAP2[idx].MultiplierQR2 == multiplierQR2 && cacheVWAP2[idx].MultiplierQR3 == multiplierQR3 && cacheVWAP2[idx].EqualsInput(input))
						return cacheVWAP2[idx];
			return CacheIndicator<VWAP2>(new VWAP2(){ SessionType = sessionType, BandType = bandType, CustomTZSelector = customTZSelector, S_CustomSessionStart = s_CustomSessionStart, S_CustomSessionEnd = s_CustomSessionEnd, MultiplierSD1 = multiplierSD1, MultiplierSD2 = multiplierSD2, MultiplierSD3 = multiplierSD3, MultiplierQR1 = multiplierQR1, MultiplierQR2 = multiplierQR2, MultiplierQR3 = multiplierQR3 }, input, ref cacheVWAP2);
		}

		/// <summary>
		/// Same pattern, for VWAP3.
		/// </summary>
		private VWAP3[] cacheVWAP3;
		public VWAP3 VWAP3(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return VWAP3(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public VWAP3 VWAP3(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			if (cacheVWAP3 != null)
				for (int idx = 0; idx < cacheVWAP3.Length; idx++)
					if (cacheVWAP3[idx] != null && cacheVWAP3[idx].SessionType == sessionType && cacheVWAP3[idx].BandType == bandType && cacheVWAP3[idx].CustomTZSelector == customTZSelector && cacheVWAP3[idx].S_CustomSessionStart == s_CustomSessionStart && cacheVWAP3[idx].S_CustomSessionEnd == s_CustomSessionEnd && cacheVWAP3[idx].MultiplierSD1 == multiplierSD1 && cacheVWAP3[idx].MultiplierSD2 == multiplierSD2 && cacheVWAP3[idx].MultiplierSD3 == multiplierSD3 && cacheVWAP3[idx].MultiplierQR1 == multiplierQR1 && cacheVWAP3[idx].MultiplierQR2 == multiplierQR2 && cacheVWAP3[idx].MultiplierQR3 == multiplierQR3 && cacheVWAP3[idx].EqualsInput(input))
						return cacheVWAP3[idx];
			return CacheIndicator<VWAP3>(new VWAP3(){ SessionType = sessionType, BandType = bandType, CustomTZSelector = customTZSelector, S_CustomSessionStart = s_CustomSessionStart, S_CustomSessionEnd = s_CustomSessionEnd, MultiplierSD1 = multiplierSD1, MultiplierSD2 = multiplierSD2, MultiplierSD3 = multiplierSD3, MultiplierQR1 = multiplierQR1, MultiplierQR2 = multiplierQR2, MultiplierQR3 = multiplierQR3 }, input, ref cacheVWAP3);
		}

		/// <summary>
		/// Same pattern, for VWAP4.
		/// </summary>
		private VWAP4[] cacheVWAP4;
		public VWAP4 VWAP4(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return VWAP4(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public VWAP4 VWAP4(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			if (cacheVWAP4 != null)
				for (int idx = 0; idx < cacheVWAP4.Length; idx++)
					if (cacheVWAP4[idx] != null && cacheVWAP4[idx].SessionType == sessionType && cacheVWAP4[idx].BandType == bandType && cacheVWAP4[idx].CustomTZSelector == customTZSelector && cacheVWAP4[idx].S_CustomSessionStart == s_CustomSessionStart && cacheVWAP4[idx].S_CustomSessionEnd == s_CustomSessionEnd && cacheVWAP4[idx].MultiplierSD1 == multiplierSD1 && cacheVWAP4[idx].MultiplierSD2 == multiplierSD2 && cacheVWAP4[idx].MultiplierSD3 == multiplierSD3 && cacheVWAP4[idx].MultiplierQR1 == multiplierQR1 && cacheVWAP4[idx].MultiplierQR2 == multiplierQR2 && cacheVWAP4[idx].MultiplierQR3 == multiplierQR3 && cacheVWAP4[idx].EqualsInput(input))
						return cacheVWAP4[idx];
			return CacheIndicator<VWAP4>(new VWAP4(){ SessionType = sessionType, BandType = bandType, CustomTZSelector = customTZSelector, S_CustomSessionStart = s_CustomSessionStart, S_CustomSessionEnd = s_CustomSessionEnd, MultiplierSD1 = multiplierSD1, MultiplierSD2 = multiplierSD2, MultiplierSD3 = multiplierSD3, MultiplierQR1 = multiplierQR1, MultiplierQR2 = multiplierQR2, MultiplierQR3 = multiplierQR3 }, input, ref cacheVWAP4);
		}

		/// <summary>
		/// Same pattern, for VWAP5.
		/// </summary>
		private VWAP5[] cacheVWAP5;
		public VWAP5 VWAP5(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return VWAP5(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public VWAP5 VWAP5(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			if (cacheVWAP5 != null)
				for (int idx = 0; idx < cacheVWAP5.Length; idx++)
					if (cacheVWAP5[idx] != null && cacheVWAP5[idx].SessionType == sessionType && cacheVWAP5[idx].BandType == bandType && cacheVWAP5[idx].CustomTZSelector == customTZSelector && cacheVWAP5[idx].S_CustomSessionStart == s_CustomSessionStart && cacheVWAP5[idx].S_CustomSessionEnd == s_CustomSessionEnd && cacheVWAP5[idx].MultiplierSD1 == multiplierSD1 && cacheVWAP5[idx].MultiplierSD2 == multiplierSD2 && cacheVWAP5[idx].MultiplierSD3 == multiplierSD3 && cacheVWAP5[idx].MultiplierQR1 == multiplierQR1 && cacheVWAP5[idx].MultiplierQR2 == multiplierQR2 && cacheVWAP5[idx].MultiplierQR3 == multiplierQR3 && cacheVWAP5[idx].EqualsInput(input))
						return cacheVWAP5[idx];
			return CacheIndicator<VWAP5>(new VWAP5(){ SessionType = sessionType, BandType = bandType, CustomTZSelector = customTZSelector, S_CustomSessionStart = s_CustomSessionStart, S_CustomSessionEnd = s_CustomSessionEnd, MultiplierSD1 = multiplierSD1, MultiplierSD2 = multiplierSD2, MultiplierSD3 = multiplierSD3, MultiplierQR1 = multiplierQR1, MultiplierQR2 = multiplierQR2, MultiplierQR3 = multiplierQR3 }, input, ref cacheVWAP5);
		}

		/// <summary>
		/// Same pattern, for VWAP6.
		/// </summary>
		private VWAP6[] cacheVWAP6;
		public VWAP6 VWAP6(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return VWAP6(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public VWAP6 VWAP6(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			if (cacheVWAP6 != null)
				for (int idx = 0; idx < cacheVWAP6.Length; idx++)
					if (cacheVWAP6[idx] != null && cacheVWAP6[idx].SessionType == sessionType && cacheVWAP6[idx].BandType == bandType && cacheVWAP6[idx].CustomTZSelector == customTZSelector && cacheVWAP6[idx].S_CustomSessionStart == s_CustomSessionStart && cacheVWAP6[idx].S_CustomSessionEnd == s_CustomSessionEnd && cacheVWAP6[idx].MultiplierSD1 == multiplierSD1 && cacheVWAP6[idx].MultiplierSD2 == multiplierSD2 && cacheVWAP6[idx].MultiplierSD3 == multiplierSD3 && cacheVWAP6[idx].MultiplierQR1 == multiplierQR1 && cacheVWAP6[idx].MultiplierQR2 == multiplierQR2 && cacheVWAP6[idx].MultiplierQR3 == multiplierQR3 && cacheVWAP6[idx].EqualsInput(input))
						return cacheVWAP6[idx];
			return CacheIndicator<VWAP6>(new VWAP6(){ SessionType = sessionType, BandType = bandType, CustomTZSelector = customTZSelector, S_CustomSessionStart = s_CustomSessionStart, S_CustomSessionEnd = s_CustomSessionEnd, MultiplierSD1 = multiplierSD1, MultiplierSD2 = multiplierSD2, MultiplierSD3 = multiplierSD3, MultiplierQR1 = multiplierQR1, MultiplierQR2 = multiplierQR2, MultiplierQR3 = multiplierQR3 }, input, ref cacheVWAP6);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategies get the same factory names; each hands the call to indicator's method of the
		/// same name with the strategy's Input.
		/// </summary>
		public Indicators.ELTENIA2VWAP ELTENIA2VWAP(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.ELTENIA2VWAP(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		/// <summary>
		/// Passes the given input through unchanged, so the lookup and caching happen in the
		/// Indicator-side method.
		/// </summary>
		public Indicators.ELTENIA2VWAP ELTENIA2VWAP(ISeries<double> input , WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.ELTENIA2VWAP(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		/// <summary>
		/// Forwards to the VWAPTargetsELTENIA factory, with the strategy's Input.
		/// </summary>
		public Indicators.VWAPTargetsELTENIA VWAPTargetsELTENIA(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAPTargetsELTENIA(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAPTargetsELTENIA VWAPTargetsELTENIA(ISeries<double> input , WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAPTargetsELTENIA(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		/// <summary>
		/// Forwards to the VWAP2 factory; the other overloads below do the same for their own
		/// types.
		/// </summary>
		public Indicators.VWAP2 VWAP2(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP2(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAP2 VWAP2(ISeries<double> input , WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP2(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAP3 VWAP3(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP3(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAP3 VWAP3(ISeries<double> input , WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP3(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAP4 VWAP4(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP4(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAP4 VWAP4(ISeries<double> input , WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP4(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAP5 VWAP5(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP5(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAP5 VWAP5(ISeries<double> input , WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP5(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAP6 VWAP6(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP6(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}

		public Indicators.VWAP6 VWAP6(ISeries<double> input , WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP6(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
	}
}

#endregion

