// Stand-in for the trading platform (the host that loads these scripts): the built-in and add-on
// indicators that only the market analyzer column forwards. Each holds its settings and computes
// nothing.
#region Using declarations
using System;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Declares the option enums and settings-only indicator classes, along with the Indicator
	/// factory methods that return them. Each factory builds an instance from its arguments. It
	/// then hands that instance, a test that compares every setting, and its own cache array to
	/// Plain. Plain returns the first cached instance that passes the test and has an equal input,
	/// or else stores and returns the new one through CacheIndicator.
	/// </summary>
	public enum HLCCalculationModeWoodie { CalcFromIntradayData, DailyBars, UserDefinedValues }
	public enum CumulativeDeltaType { BidAsk, UpDownTick, UpDownTickWithContinuation, UpDownOneTickWithContinuation, Hybrid }
	public enum CumulativeDeltaPeriod { Bar, Session }
	public enum VWAPResolution { Standard, Tick }
	public enum VWAPStandardDeviations { None, One, Two, Three }
	public enum BaseVolumeRange { Relative, Absolute }
	public enum OpacityDistribution { Linear, Logarithmic }
	public enum TradeDetectorBaseLargeVolumeOn { Absolute, Relative }
	public enum TradeDetectorSizeBase { Relative, Absolute }

	/// <summary>Base of the indicators that hold their settings and compute nothing.</summary>
	public abstract class PlainIndicator : Indicator { }

	public class SUM : PlainIndicator { public int Period { get; set; } }
	public class Swing : PlainIndicator { public int Strength { get; set; } }
	public class RMI : PlainIndicator { public int Period { get; set; } public int Shift { get; set; } }
	public class WisemanAwesomeOscillator : PlainIndicator { }
	public class WisemanFractal : PlainIndicator { public int Strength { get; set; } public int TriangleOffset { get; set; } }
	public class WoodiesPivots : PlainIndicator { public HLCCalculationModeWoodie PriorDayHlc { get; set; } public int Width { get; set; } }

	public class WoodiesCCI : PlainIndicator
	{
		public int ChopIndicatorWidth { get; set; }
		public int NeutralBars { get; set; }
		public int Period { get; set; }
		public int PeriodEma { get; set; }
		public int PeriodLinReg { get; set; }
		public int PeriodTurbo { get; set; }
		public int SideWinderLimit0 { get; set; }
		public int SideWinderLimit1 { get; set; }
		public int SideWinderWidth { get; set; }
	}

	public class WisemanAlligator : PlainIndicator
	{
		public int JawPeriod { get; set; }
		public int TeethPeriod { get; set; }
		public int LipsPeriod { get; set; }
		public int JawOffset { get; set; }
		public int TeethOffset { get; set; }
		public int LipsOffset { get; set; }
	}

	public class OrderFlowCumulativeDelta : PlainIndicator
	{
		public CumulativeDeltaType DeltaType { get; set; }
		public CumulativeDeltaPeriod Period { get; set; }
		public int SizeFilter { get; set; }
	}

	public class OrderFlowMarketDepthMap : PlainIndicator
	{
		public BaseVolumeRange BaseRange { get; set; }
		public int MaxRange { get; set; }
		public int MinRange { get; set; }
		public OpacityDistribution OpacityDistribution { get; set; }
		public int DepthMargin { get; set; }
		public bool ExtendLastKnown { get; set; }
		public bool ShowBidAskLine { get; set; }
	}

	public class OrderFlowVWAP : PlainIndicator
	{
		public VWAPResolution Resolution { get; set; }
		public Data.TradingHours TradingHoursInstance { get; set; }
		public VWAPStandardDeviations NumStandardDeviations { get; set; }
		public double SD1Multiplier { get; set; }
		public double SD2Multiplier { get; set; }
		public double SD3Multiplier { get; set; }
	}

	public class OrderFlowTradeDetector : PlainIndicator
	{
		public TradeDetectorBaseLargeVolumeOn BaseLargeVolumeOn { get; set; }
		public int MinimumVolumeForMarker { get; set; }
		public int MaximumMarkerSize { get; set; }
		public TradeDetectorSizeBase BaseMarkerSizeOn { get; set; }
		public bool HoverValues { get; set; }
	}

	public partial class Indicator
	{
		private SUM[] cacheSUM;
		private Swing[] cacheSwing;
		private RMI[] cacheRMI;
		private WisemanAwesomeOscillator[] cacheWisemanAwesomeOscillator;
		private WisemanFractal[] cacheWisemanFractal;
		private WoodiesPivots[] cacheWoodiesPivots;
		private WoodiesCCI[] cacheWoodiesCCI;
		private WisemanAlligator[] cacheWisemanAlligator;
		private OrderFlowCumulativeDelta[] cacheOrderFlowCumulativeDelta;
		private OrderFlowMarketDepthMap[] cacheOrderFlowMarketDepthMap;
		private OrderFlowVWAP[] cacheOrderFlowVWAP;
		private OrderFlowTradeDetector[] cacheOrderFlowTradeDetector;

		public SUM SUM(ISeries<double> input, int period)
		{
			return Plain(input, new SUM { Period = period }, c => c.Period == period, ref cacheSUM);
		}

		public Swing Swing(ISeries<double> input, int strength)
		{
			return Plain(input, new Swing { Strength = strength }, c => c.Strength == strength, ref cacheSwing);
		}

		public RMI RMI(ISeries<double> input, int period, int shift)
		{
			return Plain(input, new RMI { Period = period, Shift = shift }, c => c.Period == period && c.Shift == shift, ref cacheRMI);
		}

		public WisemanAwesomeOscillator WisemanAwesomeOscillator(ISeries<double> input)
		{
			return Plain(input, new WisemanAwesomeOscillator(), c => true, ref cacheWisemanAwesomeOscillator);
		}

		public WisemanFractal WisemanFractal(ISeries<double> input, int strength, int triangleOffset)
		{
			return Plain(input, new WisemanFractal { Strength = strength, TriangleOffset = triangleOffset },
				c => c.Strength == strength && c.TriangleOffset == triangleOffset, ref cacheWisemanFractal);
		}

		public WoodiesPivots WoodiesPivots(ISeries<double> input, HLCCalculationModeWoodie priorDayHlc, int width)
		{
			return Plain(input, new WoodiesPivots { PriorDayHlc = priorDayHlc, Width = width }, c => c.PriorDayHlc == priorDayHlc && c.Width == width, ref cacheWoodiesPivots);
		}

		public WoodiesCCI WoodiesCCI(ISeries<double> input, int chopIndicatorWidth, int neutralBars, int period, int periodEma, int periodLinReg, int periodTurbo, int sideWinderLimit0, int sideWinderLimit1, int sideWinderWidth)
		{
			WoodiesCCI made = new WoodiesCCI { ChopIndicatorWidth = chopIndicatorWidth, NeutralBars = neutralBars, Period = period, PeriodEma = periodEma, PeriodLinReg = periodLinReg,
				PeriodTurbo = periodTurbo, SideWinderLimit0 = sideWinderLimit0, SideWinderLimit1 = sideWinderLimit1, SideWinderWidth = sideWinderWidth };
			return Plain(input, made, c => c.ChopIndicatorWidth == chopIndicatorWidth && c.NeutralBars == neutralBars && c.Period == period && c.PeriodEma == periodEma
				&& c.PeriodLinReg == periodLinReg && c.PeriodTurbo == periodTurbo && c.SideWinderLimit0 == sideWinderLimit0 && c.SideWinderLimit1 == sideWinderLimit1
				&& c.SideWinderWidth == sideWinderWidth, ref cacheWoodiesCCI);
		}

		public WisemanAlligator WisemanAlligator(ISeries<double> input, int jawPeriod, int teethPeriod, int lipsPeriod, int jawOffset, int teethOffset, int lipsOffset)
		{
			WisemanAlligator made = new WisemanAlligator { JawPeriod = jawPeriod, TeethPeriod = teethPeriod, LipsPeriod = lipsPeriod, JawOffset = jawOffset, TeethOffset = teethOffset, LipsOffset = lipsOffset };
			return Plain(input, made, c => c.JawPeriod == jawPeriod && c.TeethPeriod == teethPeriod && c.LipsPeriod == lipsPeriod && c.JawOffset == jawOffset
				&& c.TeethOffset == teethOffset && c.LipsOffset == lipsOffset, ref cacheWisemanAlligator);
		}

		public OrderFlowCumulativeDelta OrderFlowCumulativeDelta(ISeries<double> input, CumulativeDeltaType deltaType, CumulativeDeltaPeriod period, int sizeFilter)
		{
			return Plain(input, new OrderFlowCumulativeDelta { DeltaType = deltaType, Period = period, SizeFilter = sizeFilter },
				c => c.DeltaType == deltaType && c.Period == period && c.SizeFilter == sizeFilter, ref cacheOrderFlowCumulativeDelta);
		}

		public OrderFlowMarketDepthMap OrderFlowMarketDepthMap(ISeries<double> input, BaseVolumeRange baseRange, int maxRange, int minRange, OpacityDistribution opacityDistribution, int depthMargin, bool extendLastKnown, bool showBidAskLine)
		{
			OrderFlowMarketDepthMap made = new OrderFlowMarketDepthMap { BaseRange = baseRange, MaxRange = maxRange, MinRange = minRange, OpacityDistribution = opacityDistribution,
				DepthMargin = depthMargin, ExtendLastKnown = extendLastKnown, ShowBidAskLine = showBidAskLine };
			return Plain(input, made, c => c.BaseRange == baseRange && c.MaxRange == maxRange && c.MinRange == minRange && c.OpacityDistribution == opacityDistribution
				&& c.DepthMargin == depthMargin && c.ExtendLastKnown == extendLastKnown && c.ShowBidAskLine == showBidAskLine, ref cacheOrderFlowMarketDepthMap);
		}

		public OrderFlowVWAP OrderFlowVWAP(ISeries<double> input, VWAPResolution resolution, Data.TradingHours tradingHoursInstance, VWAPStandardDeviations numStandardDeviations, double sD1Multiplier, double sD2Multiplier, double sD3Multiplier)
		{
			OrderFlowVWAP made = new OrderFlowVWAP { Resolution = resolution, TradingHoursInstance = tradingHoursInstance, NumStandardDeviations = numStandardDeviations,
				SD1Multiplier = sD1Multiplier, SD2Multiplier = sD2Multiplier, SD3Multiplier = sD3Multiplier };
			return Plain(input, made, c => c.Resolution == resolution && c.TradingHoursInstance == tradingHoursInstance && c.NumStandardDeviations == numStandardDeviations
				&& c.SD1Multiplier == sD1Multiplier && c.SD2Multiplier == sD2Multiplier && c.SD3Multiplier == sD3Multiplier, ref cacheOrderFlowVWAP);
		}

		public OrderFlowTradeDetector OrderFlowTradeDetector(ISeries<double> input, TradeDetectorBaseLargeVolumeOn baseLargeVolumeOn, int minimumVolumeForMarker, int maximumMarkerSize, TradeDetectorSizeBase baseMarkerSizeOn, bool hoverValues)
		{
			OrderFlowTradeDetector made = new OrderFlowTradeDetector { BaseLargeVolumeOn = baseLargeVolumeOn, MinimumVolumeForMarker = minimumVolumeForMarker,
				MaximumMarkerSize = maximumMarkerSize, BaseMarkerSizeOn = baseMarkerSizeOn, HoverValues = hoverValues };
			return Plain(input, made, c => c.BaseLargeVolumeOn == baseLargeVolumeOn && c.MinimumVolumeForMarker == minimumVolumeForMarker && c.MaximumMarkerSize == maximumMarkerSize
				&& c.BaseMarkerSizeOn == baseMarkerSizeOn && c.HoverValues == hoverValues, ref cacheOrderFlowTradeDetector);
		}

		/// <summary>The cached one with these settings and input, else the new one.</summary>
		private T Plain<T>(ISeries<double> input, T made, Func<T, bool> sameSettings, ref T[] cache) where T : PlainIndicator
		{
			if (cache != null)
				foreach (T cached in cache)
					if (sameSettings(cached) && cached.EqualsInput(input))
						return cached;
			// The new instance is built by the caller before this lookup and is simply dropped
			// when a cached one matches. The platform's generated factories build it only on a
			// miss.
			return CacheIndicator<T>(made, input, ref cache);
		}
	}
}
