/*
 * Exposes indicator factory methods on a Market Analyzer column by handing every call to one
 * hidden Indicator instance. The constructor creates that instance, points its Parent at the
 * column, copies IsDataSeriesRequired into it, and adds it to NinjaScripts while holding a lock on
 * that collection. Each public method then forwards its arguments to the matching method on the
 * hidden instance, and EMASlopeColor forwards to WSTemaSlopCOLOR. The WSTemaSlopCOLOR and
 * EMASlopeColor wrappers move colorSlope ahead of the brushes; all others keep their argument
 * order. Methods come in pairs: one reads the column's Input when it runs and passes it as the
 * series, and the other takes the series from the caller.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	public partial class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// The one delegate behind every factory method in this class. It is assigned once in the
		/// constructor and shared by all calls, so every indicator these methods return is
		/// requested through this instance, whose Parent is this column.
		/// </summary>
		private NinjaTrader.NinjaScript.Indicators.Indicator indicator;
		
		/// <summary>
		/// Every method below depends on the setup done here. Without it, indicator stays null and
		/// each forwarding call would throw a NullReferenceException.
		/// </summary>
		public MarketAnalyzerColumn()
		{
			// NinjaScripts is a shared collection. Locking it keeps this Add from interleaving
			// with any other code that takes the same lock to read or change the collection.
			lock (NinjaScripts)
			{
				// The object initializer runs before the field assignment. On its right-hand side,
				// IsDataSeriesRequired refers to this column's property, which returns
				// base.IsDataSeriesRequired, so the column's current value is copied onto the new
				// instance. The field receives the instance only after the initializer finishes,
				// and that same reference is then added to NinjaScripts.
				NinjaScripts.Add(indicator = new NinjaTrader.NinjaScript.Indicators.Indicator() { IsDataSeriesRequired = IsDataSeriesRequired, Parent = this});
			}
		}
		
		/// <summary>
		/// Browsable(false) keeps the property out of property grids that honour
		/// System.ComponentModel attributes, so users cannot edit it there.
		/// </summary>
		[Browsable(false)]
		public new bool IsDataSeriesRequired
		{
			// Reads only the base value. The hidden indicator's copy is not consulted, so the two
			// can differ if the indicator's setting is changed directly on it.
			get { return base.IsDataSeriesRequired; }
			// The new modifier hides the base property instead of overriding it. Code that sets
			// IsDataSeriesRequired through a MarketAnalyzerColumnBase reference calls only the
			// base setter, and the hidden indicator then does not receive the value.
			set 
			{ 
				// The base is updated first, so the column's own value is correct even while
				// indicator is still null.
				base.IsDataSeriesRequired = value;
				
				// The check covers a set made while the field is still null. Such a value stays
				// only in the base until the constructor reads it and copies it onto the new
				// instance.
				if (indicator != null)
					indicator.IsDataSeriesRequired = value;
			}
		}
		
		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// Input is read when this method runs, not cached at construction, so the series used
			// is whatever the column holds at that moment. All nine settings are int and are
			// forwarded in declared order. A swapped pair such as sideWinderLimit0 and
			// sideWinderLimit1 still compiles, and no range check is done here.
			return indicator.WoodiesCCI(Input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			// Same forwarding as above, but the caller's series replaces Input. The input argument
			// goes through as given, null included, since nothing here checks it.
			return indicator.WoodiesCCI(input, chopIndicatorWidth, neutralBars, period, periodEma, periodLinReg, periodTurbo, sideWinderLimit0, sideWinderLimit1, sideWinderWidth);
		}

		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			// priorDayHlc selects a HLCCalculationModeWoodie value and width follows it. Both go
			// through untouched behind Input.
			return indicator.WoodiesPivots(Input, priorDayHlc, width);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WoodiesPivots WoodiesPivots(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.HLCCalculationModeWoodie priorDayHlc, int width)
		{
			// The caller's series takes Input's place, and the other two arguments keep their
			// order.
			return indicator.WoodiesPivots(input, priorDayHlc, width);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			// The three periods come first and the three offsets after, each group in jaw, teeth,
			// lips order. For example, WisemanAlligator(13, 8, 5, 8, 5, 3) forwards as
			// indicator.WisemanAlligator(Input, 13, 8, 5, 8, 5, 3). All six are int, so mixing the
			// two groups up still compiles.
			return indicator.WisemanAlligator(Input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			return indicator.WisemanAlligator(input, jawPeriod, teethPeriod, lipsPeriod, jawOffset, teethOffset, lipsOffset);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator()
		{
			// There are no settings, so in this overload the series is fixed to the column's
			// Input; use the overload below to vary it.
			return indicator.WisemanAwesomeOscillator(Input);
		}

		public NinjaTrader.NinjaScript.Indicators.WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			// The caller's series is the only argument and is passed through as given.
			return indicator.WisemanAwesomeOscillator(input);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(int strength, int triangleOffset)
		{
			// strength then triangleOffset, both int, are forwarded in that order after Input, so
			// their position alone decides which setting each value reaches.
			return indicator.WisemanFractal(Input, strength, triangleOffset);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return indicator.WisemanFractal(input, strength, triangleOffset);
		}
		
		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			// deltaType and period are enum values and sizeFilter is an int. None of them is
			// checked here before the call.
			return indicator.OrderFlowCumulativeDelta(Input, deltaType, period, sizeFilter);
		}
		
		public NinjaTrader.NinjaScript.Indicators.OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaType deltaType, NinjaTrader.NinjaScript.Indicators.CumulativeDeltaPeriod period, int sizeFilter)
		{
			// Same three settings as above, with the caller's series in front instead of Input.
			return indicator.OrderFlowCumulativeDelta(input, deltaType, period, sizeFilter);
		}
		
		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			// maxRange comes before minRange in this list, and both are int. A call written
			// smaller-first, for example (baseRange, 10, 100, ...), forwards maxRange = 10 and
			// minRange = 100 as given, because nothing here orders or compares them.
			return indicator.OrderFlowMarketDepthMap(Input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}
		
		public NinjaTrader.NinjaScript.Indicators.OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.BaseVolumeRange baseRange, int maxRange, int minRange, NinjaTrader.NinjaScript.Indicators.OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			return indicator.OrderFlowMarketDepthMap(input, baseRange, maxRange, minRange, opacityDistribution, depthMargin, extendLastKnown, showBidAskLine);
		}
		
		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			// tradingHoursInstance is passed as the same reference the caller gave. The three
			// multipliers follow numStandardDeviations in 1, 2, 3 order, and all three are
			// forwarded whatever numStandardDeviations selects.
			return indicator.OrderFlowVWAP(Input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}
		
		public NinjaTrader.NinjaScript.Indicators.OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.VWAPResolution resolution, NinjaTrader.Data.TradingHours tradingHoursInstance, NinjaTrader.NinjaScript.Indicators.VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			// Identical mapping to the overload above, except the caller's series replaces Input.
			return indicator.OrderFlowVWAP(input, resolution, tradingHoursInstance, numStandardDeviations, sD1Multiplier, sD2Multiplier, sD3Multiplier);
		}
		
		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			// baseLargeVolumeOn and baseMarkerSizeOn have different enum types, so swapping them
			// fails to compile. minimumVolumeForMarker and maximumMarkerSize are both int, so
			// swapping those would compile silently.
			return indicator.OrderFlowTradeDetector(Input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}
		
		public NinjaTrader.NinjaScript.Indicators.OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, NinjaTrader.NinjaScript.Indicators.TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, NinjaTrader.NinjaScript.Indicators.TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			// The caller's series goes first; the five settings follow unchanged.
			return indicator.OrderFlowTradeDetector(input, baseLargeVolumeOn, minimumVolumeForMarker, maximumMarkerSize, baseMarkerSizeOn, hoverValues);
		}

		public NinjaTrader.NinjaScript.Indicators.ELTENIASuperTrend ELTENIASuperTrend(WTWSTSuperTrendMode smode, WTWSTMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			// The three bools at the end, showArrows, colorBars and playAlert, share a type. Only
			// their position decides which setting each value reaches.
			return indicator.ELTENIASuperTrend(Input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIASuperTrend ELTENIASuperTrend(ISeries<double> input, WTWSTSuperTrendMode smode, WTWSTMovingAverageType maType, int smooth, bool showArrows, bool colorBars, bool playAlert)
		{
			return indicator.ELTENIASuperTrend(input, smode, maType, smooth, showArrows, colorBars, playAlert);
		}

		public NinjaTrader.NinjaScript.Indicators.WSTemaSlopCOLOR WSTemaSlopCOLOR(int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			// The argument order changes here. The caller gives period, upColor, dnColor,
			// colorSlope, but the call passes period, colorSlope, upColor, dnColor. For example,
			// WSTemaSlopCOLOR(14, Brushes.Green, Brushes.Red, true) becomes
			// indicator.WSTemaSlopCOLOR(Input, 14, true, Brushes.Green, Brushes.Red). Keep this
			// mapping in step if either list changes.
			return indicator.WSTemaSlopCOLOR(Input, period, colorSlope, upColor, dnColor);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WSTemaSlopCOLOR WSTemaSlopCOLOR(ISeries<double> input, int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			// The same reordering as above, with the caller's series in front. The brushes are
			// passed as the same references; nothing here copies or freezes them.
			return indicator.WSTemaSlopCOLOR(input, period, colorSlope, upColor, dnColor);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WIBXindicator WIBXindicator(int emah, int emac, int emal, bool drawArrows)
		{
			// emah, emac and emal are forwarded in that order, then drawArrows. The three ints
			// compile in any order, so callers must follow the parameter names.
			return indicator.WIBXindicator(Input, emah, emac, emal, drawArrows);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WIBXindicator WIBXindicator(ISeries<double> input, int emah, int emac, int emal, bool drawArrows)
		{
			return indicator.WIBXindicator(input, emah, emac, emal, drawArrows);
		}

		/// <summary>
		/// Same parameter shape as StepMaV73Beltazo below, but mAType here is STWST_MAAverageType2,
		/// not ELTENIA_MAAverageType2. The two enums are different types, and a value from one is not
		/// accepted by the other.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.ELTENIAStepMAStops ELTENIAStepMAStops(int length, int stepSize, int tenthPip, STWST_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			// All eight settings follow Input in declared order. colorMode is a plain int rather
			// than an enum, so any int value reaches the called method unchecked.
			return indicator.ELTENIAStepMAStops(Input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIAStepMAStops ELTENIAStepMAStops(ISeries<double> input, int length, int stepSize, int tenthPip, STWST_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			return indicator.ELTENIAStepMAStops(input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}

		public NinjaTrader.NinjaScript.Indicators.ELTENIASwinger ELTENIASwinger(int strength)
		{
			// strength is the only setting and follows Input as given.
			return indicator.ELTENIASwinger(Input, strength);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIASwinger ELTENIASwinger(ISeries<double> input, int strength)
		{
			return indicator.ELTENIASwinger(input, strength);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIAOpenRange ELTENIAOpenRange(WTWSTTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, WTWSTPreSessionTypeOR preSessionType, WTWSTTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			// Both time-zone selectors use the WTWSTTimeZonesOR type, so swapping
			// openingRangeTZSelector and preSessionTZSelector compiles. The four time strings are
			// all string and also rely on position: start before end, opening range before
			// pre-session.
			return indicator.ELTENIAOpenRange(Input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIAOpenRange ELTENIAOpenRange(ISeries<double> input, WTWSTTimeZonesOR openingRangeTZSelector, string s_OpeningRangeStart, string s_OpeningRangeEnd, WTWSTPreSessionTypeOR preSessionType, WTWSTTimeZonesOR preSessionTZSelector, string s_PreSessionStart, string s_PreSessionEnd)
		{
			// Same mapping as above with the caller's series in front. The strings go through
			// exactly as received, null or empty included.
			return indicator.ELTENIAOpenRange(input, openingRangeTZSelector, s_OpeningRangeStart, s_OpeningRangeEnd, preSessionType, preSessionTZSelector, s_PreSessionStart, s_PreSessionEnd);
		}

		/// <summary>
		/// Eleven settings shared with VWAPTargetsELTENIA and VWAP2 through VWAP6. All of these methods
		/// take the same enum types and the same SD1–SD3 and QR1–QR3 multiplier order, so any
		/// signature change has to be made in every one of them.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.ELTENIA2VWAP ELTENIA2VWAP(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			// Input is added in front and the eleven settings follow unchanged. The six
			// multipliers are all double, so a QR value placed in an SD slot compiles; only
			// position routes each value.
			return indicator.ELTENIA2VWAP(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIA2VWAP ELTENIA2VWAP(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.ELTENIA2VWAP(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		/// <summary>
		/// Same argument list as ELTENIA2VWAP, forwarded to a different helper method.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VWAPTargetsELTENIA VWAPTargetsELTENIA(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			// The forwarded call is VWAPTargetsELTENIA, so the result comes from that method and
			// not from ELTENIA2VWAP, even though the arguments are identical.
			return indicator.VWAPTargetsELTENIA(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		public NinjaTrader.NinjaScript.Indicators.VWAPTargetsELTENIA VWAPTargetsELTENIA(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAPTargetsELTENIA(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		/// <summary>
		/// Same argument list as ELTENIA2VWAP. The custom session strings are passed unparsed.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VWAP2 VWAP2(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			// Input is read at each call, so two calls with the same settings can pass different
			// series if the column's Input changes in between.
			return indicator.VWAP2(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		public NinjaTrader.NinjaScript.Indicators.VWAP2 VWAP2(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP2(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		/// <summary>
		/// Same argument list as ELTENIA2VWAP.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VWAP3 VWAP3(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			// Forwards to VWAP3 with Input first; the settings are passed in declaration order
			// with no conversion.
			return indicator.VWAP3(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		public NinjaTrader.NinjaScript.Indicators.VWAP3 VWAP3(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP3(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		/// <summary>
		/// Same argument list as ELTENIA2VWAP.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VWAP4 VWAP4(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			// Forwards to VWAP4 with Input first; no argument is altered or validated on the way.
			return indicator.VWAP4(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		public NinjaTrader.NinjaScript.Indicators.VWAP4 VWAP4(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP4(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		/// <summary>
		/// Same argument list as ELTENIA2VWAP.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VWAP5 VWAP5(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			// Forwards to VWAP5 with Input first; the argument order matches the declaration
			// exactly.
			return indicator.VWAP5(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		public NinjaTrader.NinjaScript.Indicators.VWAP5 VWAP5(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP5(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		/// <summary>
		/// Same argument list as ELTENIA2VWAP.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.VWAP6 VWAP6(WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			// Forwards to VWAP6 with Input first; as in the sibling methods, only position routes
			// each multiplier.
			return indicator.VWAP6(Input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		public NinjaTrader.NinjaScript.Indicators.VWAP6 VWAP6(ISeries<double> input, WSTamaSessionTypeVWAPD sessionType, WSTamaBandTypeVWAPD bandType, WSTamaTimeZonesVWAPD customTZSelector, string s_CustomSessionStart, string s_CustomSessionEnd, double multiplierSD1, double multiplierSD2, double multiplierSD3, double multiplierQR1, double multiplierQR2, double multiplierQR3)
		{
			return indicator.VWAP6(input, sessionType, bandType, customTZSelector, s_CustomSessionStart, s_CustomSessionEnd, multiplierSD1, multiplierSD2, multiplierSD3, multiplierQR1, multiplierQR2, multiplierQR3);
		}
		
		public NinjaTrader.NinjaScript.Indicators.StepMaV73Beltazo StepMaV73Beltazo(int length, int stepSize, int tenthPip, ELTENIA_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			// kv and percentage are both double and highLow is a bool; they follow mAType in that
			// order. Nothing here range-checks length, stepSize or tenthPip.
			return indicator.StepMaV73Beltazo(Input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}
		
		public NinjaTrader.NinjaScript.Indicators.StepMaV73Beltazo StepMaV73Beltazo(ISeries<double> input, int length, int stepSize, int tenthPip, ELTENIA_MAAverageType2 mAType, double kv, double percentage, bool highLow, int colorMode)
		{
			return indicator.StepMaV73Beltazo(input, length, stepSize, tenthPip, mAType, kv, percentage, highLow, colorMode);
		}

		public NinjaTrader.NinjaScript.Indicators.TWSTccI2 TWSTccI2(int period)
		{
			// period is passed straight through behind Input.
			return indicator.TWSTccI2(Input, period);
		}
		
		public NinjaTrader.NinjaScript.Indicators.TWSTccI2 TWSTccI2(ISeries<double> input, int period)
		{
			return indicator.TWSTccI2(input, period);
		}
		
		public NinjaTrader.NinjaScript.Indicators.DChannelTWST DChannelTWST(TDmamaDonchianInput selectedInput, int period, TDmamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			// selectedInput is an enum setting that travels alongside the series; it is distinct
			// from the ISeries input argument. multiplierFast comes before multiplierSlow, and
			// both are double, so their order at the call site matters.
			return indicator.DChannelTWST(Input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}
		
		public NinjaTrader.NinjaScript.Indicators.DChannelTWST DChannelTWST(ISeries<double> input, TDmamaDonchianInput selectedInput, int period, TDmamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return indicator.DChannelTWST(input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}

		public NinjaTrader.NinjaScript.Indicators.ELTENIATrendLine ELTENIATrendLine(int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			// numberOfTrendLines and oldTrendsOpacity are ints forwarded as given; no clamp to any
			// range is applied here.
			return indicator.ELTENIATrendLine(Input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIATrendLine ELTENIATrendLine(ISeries<double> input, int strength, int numberOfTrendLines, int oldTrendsOpacity, bool alertOnBreak)
		{
			return indicator.ELTENIATrendLine(input, strength, numberOfTrendLines, oldTrendsOpacity, alertOnBreak);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIAPriortDayFibbc ELTENIAPriortDayFibbc(WTWSTSessionTypeFPD sessionType, WTWSTCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			// Five retracement ratios are followed by five expansion ratios, all double, and the
			// call keeps that five-then-five order. A ratio list shifted by one slot still
			// compiles and sends each value to the neighbouring setting.
			return indicator.ELTENIAPriortDayFibbc(Input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIAPriortDayFibbc ELTENIAPriortDayFibbc(ISeries<double> input, WTWSTSessionTypeFPD sessionType, WTWSTCalcModeFPD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibExpansionRatio1, double fibExpansionRatio2, double fibExpansionRatio3, double fibExpansionRatio4, double fibExpansionRatio5)
		{
			return indicator.ELTENIAPriortDayFibbc(input, sessionType, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibExpansionRatio1, fibExpansionRatio2, fibExpansionRatio3, fibExpansionRatio4, fibExpansionRatio5);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIACurrentDayFibbc ELTENIACurrentDayFibbc(WTWSTCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			// There are seven retracement ratios here and no session type. calcMode is a
			// WTWSTCalcModeFCD, a different type from the WTWSTCalcModeFPD used by the prior-day
			// method, so the two modes cannot be passed to each other's method.
			return indicator.ELTENIACurrentDayFibbc(Input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ELTENIACurrentDayFibbc ELTENIACurrentDayFibbc(ISeries<double> input, WTWSTCalcModeFCD calcMode, double fibRetracementRatio1, double fibRetracementRatio2, double fibRetracementRatio3, double fibRetracementRatio4, double fibRetracementRatio5, double fibRetracementRatio6, double fibRetracementRatio7)
		{
			return indicator.ELTENIACurrentDayFibbc(input, calcMode, fibRetracementRatio1, fibRetracementRatio2, fibRetracementRatio3, fibRetracementRatio4, fibRetracementRatio5, fibRetracementRatio6, fibRetracementRatio7);
		}

		public NinjaTrader.NinjaScript.Indicators.RMI RMI(int period, int shift)
		{
			// period then shift, both int, are forwarded in that order after Input.
			return indicator.RMI(Input, period, shift);
		}
		
		public NinjaTrader.NinjaScript.Indicators.RMI RMI(ISeries<double> input, int period, int shift)
		{
			return indicator.RMI(input, period, shift);
		}
		
		/// <summary>
		/// Same shape as WSTemaSlopCOLOR and the same brush rules: the same indicator under another
		/// name.
		/// </summary>
		public NinjaTrader.NinjaScript.Indicators.WSTemaSlopCOLOR EMASlopeColor(int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			// colorSlope is moved ahead of the brushes exactly as in WSTemaSlopCOLOR. A change to
			// the mapping in any one of these four methods needs the same change in the other
			// three.
			return indicator.WSTemaSlopCOLOR(Input, period, colorSlope, upColor, dnColor);
		}
		
		public NinjaTrader.NinjaScript.Indicators.WSTemaSlopCOLOR EMASlopeColor(ISeries<double> input, int period, System.Windows.Media.Brush upColor, System.Windows.Media.Brush dnColor, bool colorSlope)
		{
			return indicator.WSTemaSlopCOLOR(input, period, colorSlope, upColor, dnColor);
		}
		
		public NinjaTrader.NinjaScript.Indicators.MAX MAX(int period)
		{
			// From here to the end, each method takes a single int period (VMA adds a volatility
			// period) and forwards it unchanged with Input or the given series.
			return indicator.MAX(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MAX MAX(ISeries<double> input, int period)
		{
			return indicator.MAX(input, period);
		}
		
		public NinjaTrader.NinjaScript.Indicators.MIN MIN(int period)
		{
			// Same shape as MAX; the period reaches the called method without a positivity check.
			return indicator.MIN(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.MIN MIN(ISeries<double> input, int period)
		{
			return indicator.MIN(input, period);
		}
		
		public NinjaTrader.NinjaScript.Indicators.SMA SMA(int period)
		{
			// For example, SMA(20) forwards as indicator.SMA(Input, 20).
			return indicator.SMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SMA SMA(ISeries<double> input, int period)
		{
			return indicator.SMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TMA TMA(int period)
		{
			return indicator.TMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TMA TMA(ISeries<double> input, int period)
		{
			return indicator.TMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.WMA WMA(int period)
		{
			// Input is read at call time here as in every overload without a series argument.
			return indicator.WMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.WMA WMA(ISeries<double> input, int period)
		{
			return indicator.WMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.VWMA VWMA(int period)
		{
			return indicator.VWMA(Input, period);
		}
		
		public NinjaTrader.NinjaScript.Indicators.VWMA VWMA(ISeries<double> input, int period)
		{
			return indicator.VWMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.TEMA TEMA(int period)
		{
			// period is passed through; the called method decides what a zero or negative value
			// does.
			return indicator.TEMA(Input, period);
		}
		
		public NinjaTrader.NinjaScript.Indicators.TEMA TEMA(ISeries<double> input, int period)
		{
			return indicator.TEMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.HMA HMA(int period)
		{
			return indicator.HMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.HMA HMA(ISeries<double> input, int period)
		{
			return indicator.HMA(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.VMA VMA(int period, int volatilityPeriod)
		{
			// period comes before volatilityPeriod. Both are int, so the order at the call site
			// decides which is which.
			return indicator.VMA(Input, period, volatilityPeriod);
		}
		
		public NinjaTrader.NinjaScript.Indicators.VMA VMA(ISeries<double> input, int period, int volatilityPeriod)
		{
			return indicator.VMA(input, period, volatilityPeriod);
		}

		public NinjaTrader.NinjaScript.Indicators.EMA EMA(int period)
		{
			return indicator.EMA(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.EMA EMA(ISeries<double> input, int period)
		{
			return indicator.EMA(input, period);
		}
		
		public NinjaTrader.NinjaScript.Indicators.ATR ATR(int period)
		{
			// The series passed is whatever the column's Input is; this method does not choose a
			// bar series of its own.
			return indicator.ATR(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.ATR ATR(ISeries<double> input, int period)
		{
			return indicator.ATR(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.Swing Swing(int strength)
		{
			// Same single-int shape as ELTENIASwinger, but it forwards to a different method and
			// returns a different type.
			return indicator.Swing(Input, strength);
		}

		public NinjaTrader.NinjaScript.Indicators.Swing Swing(ISeries<double> input, int strength)
		{
			return indicator.Swing(input, strength);
		}

		public NinjaTrader.NinjaScript.Indicators.CMO CMO(int period)
		{
			// period follows Input unchanged.
			return indicator.CMO(Input, period);
		}
		
		public NinjaTrader.NinjaScript.Indicators.CMO CMO(ISeries<double> input, int period)
		{
			return indicator.CMO(input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SUM SUM(int period)
		{
			// With a period of 5, this forwards as indicator.SUM(Input, 5). Nothing here checks
			// that the period is positive.
			return indicator.SUM(Input, period);
		}

		public NinjaTrader.NinjaScript.Indicators.SUM SUM(ISeries<double> input, int period)
		{
			// The caller's series replaces Input; as in every overload taking a series, it is
			// passed through unchecked.
			return indicator.SUM(input, period);
		}
	}
}
