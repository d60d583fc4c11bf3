// Stand-in for the trading platform (the host that loads these scripts): the NinjaScript core.
// Only the members that src/ uses, under the platform's namespaces and public signatures. Series
// keep one value per bar; price series read the bars; a script built through a factory gets its
// input and parent, follows its host through the states and is updated before it on every bar.
#region Using declarations
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.NinjaScript
{
	public enum State { SetDefaults, Configure, DataLoaded, Historical, Realtime, Terminated }
	public enum Calculate { OnBarClose, OnEachTick, OnPriceChange }
	public enum MaximumBarsLookBack { TwoHundredFiftySix, Infinite }
	public enum CalculationMode { Currency, Percent, Pips, Price, Ticks }
	public enum EntryHandling { AllEntries, UniqueEntries }
	public enum StartBehavior { AdoptAccountPosition, ImmediatelySubmit, WaitUntilFlat }
	public enum RealtimeErrorHandling { IgnoreAllErrors, StopCancelClose }
	public enum StopTargetHandling { ByStrategyPosition, PerEntryExecution }
	public enum OrderFillResolution { Standard, High }
	public enum Priority { Low, Medium, High }

	public interface ISeries<T>
	{
		T this[int barsAgo] { get; }
		int Count { get; }
		T GetValueAt(int barIndex);
	}

	/// <summary>One value per bar of its owner, read by bars ago from the owner's current bar.</summary>
	public class Series<T> : ISeries<T>
	{
		private readonly NinjaScriptBase owner;
		private readonly List<T> values = new List<T>();

		public Series(NinjaScriptBase ninjascriptObject) { owner = ninjascriptObject; }
		/// <summary>
		/// The look-back is ignored here and every bar's value is kept; the platform keeps only the
		/// last 256 values under TwoHundredFiftySix.
		/// </summary>
		public Series(NinjaScriptBase ninjascriptObject, MaximumBarsLookBack maximumBarsLookBack) : this(ninjascriptObject) { }

		public T this[int barsAgo]
		{
			get { return GetValueAt(Index(barsAgo)); }
			set
			{
				int index = Index(barsAgo);
				while (values.Count <= index)
					values.Add(default(T));
				values[index] = value;
			}
		}

		public int Count { get { return owner.CurrentBar + 1; } }

		public T GetValueAt(int barIndex)
		{
			if (barIndex < 0)
				throw new ArgumentOutOfRangeException("barIndex");
			return barIndex < values.Count ? values[barIndex] : default(T);
		}

		private int Index(int barsAgo)
		{
			int index = owner.CurrentBar - barsAgo;
			if (index < 0)
				throw new ArgumentOutOfRangeException("barsAgo", "barsAgo " + barsAgo + " is before the first bar");
			return index;
		}
	}

	/// <summary>One brush per bar; a negative bars ago reaches a bar ahead of the current one.</summary>
	public class BrushSeries : Series<Brush>
	{
		public BrushSeries(NinjaScriptBase ninjascriptObject) : base(ninjascriptObject) { }
	}

	/// <summary>A price of the bars (open, close, median …), read at the bars' current bar.</summary>
	public class PriceSeries : ISeries<double>
	{
		private readonly NinjaScriptBase owner;
		private readonly Func<Bar, double> price;

		public PriceSeries(NinjaScriptBase owner, Func<Bar, double> price) { this.owner = owner; this.price = price; }

		public double this[int barsAgo] { get { return GetValueAt(owner.CurrentBar - barsAgo); } }
		public int Count { get { return owner.CurrentBar + 1; } }
		public double GetValueAt(int barIndex) { return price(owner.Bars.GetBar(barIndex)); }
	}

	public class VolumeSeries : PriceSeries
	{
		public VolumeSeries(NinjaScriptBase owner) : base(owner, b => b.Volume) { }
	}

	public class TimeSeries : ISeries<DateTime>
	{
		private readonly NinjaScriptBase owner;
		public TimeSeries(NinjaScriptBase owner) { this.owner = owner; }
		public DateTime this[int barsAgo] { get { return GetValueAt(owner.CurrentBar - barsAgo); } }
		public int Count { get { return owner.CurrentBar + 1; } }
		public DateTime GetValueAt(int barIndex) { return owner.Bars.GetBar(barIndex).Time; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class NinjaScriptPropertyAttribute : Attribute { }

	public class IndicatorBaseConverter : TypeConverter { }

	/// <summary>The platform's log; here it writes to the console.</summary>
	public static class NinjaScript
	{
		public static void Log(string message, LogLevel logLevel) { Console.WriteLine(logLevel + ": " + message); }
	}

	public abstract class NinjaScriptBase
	{
		private readonly List<Plot> plots = new List<Plot>();
		private readonly List<Series<double>> values = new List<Series<double>>();
		private readonly List<BrushSeries> plotBrushes = new List<BrushSeries>();
		private readonly List<NinjaScriptBase> children = new List<NinjaScriptBase>();
		private ISeries<double> input;
		private PriceSeries open, high, low, close, median, typical, weighted;
		private VolumeSeries volume;
		private TimeSeries time;
		private BrushSeries barBrushes, candleOutlineBrushes;

		protected NinjaScriptBase()
		{
			IsVisible = true;
			SetState(State.SetDefaults);
		}

		public State State { get; private set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public Calculate Calculate { get; set; }
		public MaximumBarsLookBack MaximumBarsLookBack { get; set; }
		public bool IsOverlay { get; set; }
		public bool IsSuspendedWhileInactive { get; set; }
		public bool DisplayInDataBox { get; set; }
		public bool DrawOnPricePanel { get; set; }
		public bool DrawHorizontalGridLines { get; set; }
		public bool DrawVerticalGridLines { get; set; }
		public bool PaintPriceMarkers { get; set; }
		public ScaleJustification ScaleJustification { get; set; }
		public bool ArePlotsConfigurable { get; set; }
		public int BarsRequiredToPlot { get; set; }
		public int Displacement { get; set; }
		public bool IsVisible { get; protected set; }
		public bool IsDataSeriesRequired { get; set; }
		public NinjaScriptBase Parent { get; set; }
		/// <summary>The scripts this one hosts, in the order they were made.</summary>
		public List<NinjaScriptBase> NinjaScripts { get { return children; } }

		/// <summary>The bars every script of one host reads; a hosted script reads its host's.</summary>
		public Bars Bars
		{
			get { return bars ?? (Parent != null ? Parent.Bars : null); }
			set { bars = value; }
		}
		private Bars bars;
		public Bars[] BarsArray { get { return new[] { Bars }; } }
		public int CurrentBar { get { return Bars == null ? -1 : Bars.CurrentBar; } }
		public int[] CurrentBars { get { return new[] { CurrentBar }; } }
		/// <summary>
		/// Always 0 here, with one series in BarsArray, CurrentBars and Times; the platform counts
		/// one per added data series and calls OnBarUpdate for each.
		/// </summary>
		public int BarsInProgress { get { return 0; } }
		/// <summary>
		/// Always true here; the platform gives true only on a bar's first tick when Calculate is
		/// OnEachTick or OnPriceChange.
		/// </summary>
		public bool IsFirstTickOfBar { get { return true; } }
		public Instrument Instrument { get { return Bars == null ? null : Bars.Instrument; } }
		public double TickSize { get { return Instrument.MasterInstrument.TickSize; } }

		public ISeries<double> Input { get { return input ?? Close; } set { input = value; } }
		public ISeries<double>[] Inputs { get { return new[] { Input }; } }
		public PriceSeries Open { get { return open ?? (open = new PriceSeries(this, b => b.Open)); } }
		public PriceSeries High { get { return high ?? (high = new PriceSeries(this, b => b.High)); } }
		public PriceSeries Low { get { return low ?? (low = new PriceSeries(this, b => b.Low)); } }
		public PriceSeries Close { get { return close ?? (close = new PriceSeries(this, b => b.Close)); } }
		public PriceSeries Median { get { return median ?? (median = new PriceSeries(this, b => (b.High + b.Low) / 2)); } }
		public PriceSeries Typical { get { return typical ?? (typical = new PriceSeries(this, b => (b.High + b.Low + b.Close) / 3)); } }
		public PriceSeries Weighted { get { return weighted ?? (weighted = new PriceSeries(this, b => (b.High + b.Low + 2 * b.Close) / 4)); } }
		public VolumeSeries Volume { get { return volume ?? (volume = new VolumeSeries(this)); } }
		public TimeSeries Time { get { return time ?? (time = new TimeSeries(this)); } }
		public TimeSeries[] Times { get { return new[] { Time }; } }

		public Series<double> Value { get { return values[0]; } }
		public Series<double>[] Values { get { return values.ToArray(); } }
		public Plot[] Plots { get { return plots.ToArray(); } }
		public BrushSeries[] PlotBrushes { get { return plotBrushes.ToArray(); } }
		public Brush BarBrush { get { return BarBrushes[0]; } set { BarBrushes[0] = value; } }
		public BrushSeries BarBrushes { get { return barBrushes ?? (barBrushes = new BrushSeries(this)); } }
		public Brush CandleOutlineBrush { get { return CandleOutlineBrushes[0]; } set { CandleOutlineBrushes[0] = value; } }
		public BrushSeries CandleOutlineBrushes { get { return candleOutlineBrushes ?? (candleOutlineBrushes = new BrushSeries(this)); } }

		public System.Windows.Threading.Dispatcher Dispatcher { get { return System.Windows.Threading.Dispatcher.CurrentDispatcher; } }

		public void AddPlot(Brush brush, string name) { AddPlot(new Stroke(brush), PlotStyle.Line, name); }

		public void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
		{
			plots.Add(new Plot(stroke, plotStyle, name));
			values.Add(new Series<double>(this));
			plotBrushes.Add(new BrushSeries(this));
		}

		public bool IsRising(ISeries<double> series) { return CurrentBar > 0 && series[0] > series[1]; }
		public bool IsFalling(ISeries<double> series) { return CurrentBar > 0 && series[0] < series[1]; }
		public bool EqualsInput(ISeries<double> input) { return ReferenceEquals(Input, input); }

		/// <summary>
		/// Writes to the console here, where the platform writes to its output window.
		/// </summary>
		public void Print(object value) { Console.WriteLine(value); }
		/// <summary>
		/// Alert, RemoveDrawObject and SetZOrder do nothing here; the platform raises an alert,
		/// removes the tagged drawing and sets the script's drawing order on the chart.
		/// </summary>
		public void Alert(string id, Priority priority, string message, string soundLocation, int rearmSeconds, Brush backBrush, Brush foreBrush) { }
		public void RemoveDrawObject(string tag) { }
		public void SetZOrder(int zOrder) { }
		/// <summary>
		/// Runs the delegate at once on the calling thread here; the platform first brings the
		/// script's series in line with the given bars index.
		/// </summary>
		public void TriggerCustomEvent(Action<object> customEvent, int barsIndex, object state) { customEvent(state); }

		protected virtual void OnStateChange() { }
		protected virtual void OnBarUpdate() { }
		protected virtual void OnMarketData(MarketDataEventArgs marketDataUpdate) { }

		/// <summary>Runs OnStateChange in the new state, then brings every hosted script to it.</summary>
		public void SetState(State state)
		{
			State = state;
			OnStateChange();
			foreach (NinjaScriptBase child in children.ToArray())
				child.AdvanceTo(state);
		}

		/// <summary>Steps through the states up to the host's; Terminated, which follows any state, directly.</summary>
		private void AdvanceTo(State state)
		{
			while (State < state)
				SetState(state == State.Terminated ? state : State + 1);
		}

		/// <summary>The host's part on each bar: hosted scripts first, then this one.</summary>
		public void Update()
		{
			foreach (NinjaScriptBase child in children.ToArray())
				child.Update();
			if (CurrentBar >= 0)
				OnBarUpdate();
		}

		/// <summary>Hosts a script made by a factory: it reads the given input and follows this script.</summary>
		protected void Host(NinjaScriptBase script, ISeries<double> input)
		{
			// A bare helper indicator (the strategy's or the column's) hands what it makes to its owner.
			NinjaScriptBase host = GetType() == typeof(Indicators.Indicator) && Parent != null ? Parent : this;
			script.Parent = host;
			script.Input = input;
			host.children.Add(script);
			script.AdvanceTo(host.State);
		}
	}

	public abstract class IndicatorBase : NinjaScriptBase, ISeries<double>
	{
		public double this[int barsAgo] { get { return Value[barsAgo]; } }
		public int Count { get { return CurrentBar + 1; } }
		public double GetValueAt(int barIndex) { return Value.GetValueAt(barIndex); }

		/// <summary>
		/// Does nothing here; the platform adds a horizontal line at the value to the indicator's
		/// panel.
		/// </summary>
		public void AddLine(Brush brush, double value, string name) { }

		public virtual string FormatPriceMarker(double price) { return price.ToString(); }

		public T CacheIndicator<T>(T indicator, ISeries<double> input, ref T[] cache) where T : IndicatorBase
		{
			Host(indicator, input);
			List<T> cached = new List<T>(cache ?? new T[0]);
			cached.Add(indicator);
			cache = cached.ToArray();
			return indicator;
		}
	}

	public class SystemPerformance
	{
		private readonly TradeCollection allTrades = new TradeCollection();
		public TradeCollection AllTrades { get { return allTrades; } }
	}

	public abstract class StrategyBase : NinjaScriptBase
	{
		private readonly List<Order> orders = new List<Order>();
		private readonly Position position = new Position();
		private readonly SystemPerformance systemPerformance = new SystemPerformance();

		public int EntriesPerDirection { get; set; }
		public EntryHandling EntryHandling { get; set; }
		public bool IsExitOnSessionCloseStrategy { get; set; }
		public int ExitOnSessionCloseSeconds { get; set; }
		public bool IsFillLimitOnTouch { get; set; }
		public OrderFillResolution OrderFillResolution { get; set; }
		public int Slippage { get; set; }
		public StartBehavior StartBehavior { get; set; }
		public TimeInForce TimeInForce { get; set; }
		public bool TraceOrders { get; set; }
		public RealtimeErrorHandling RealtimeErrorHandling { get; set; }
		public StopTargetHandling StopTargetHandling { get; set; }
		public int BarsRequiredToTrade { get; set; }
		public bool IsInstantiatedOnEachOptimizationIteration { get; set; }

		public Position Position { get { return position; } }
		public SystemPerformance SystemPerformance { get { return systemPerformance; } }
		/// <summary>Every order the strategy submitted, in order; the stand-in fills none.</summary>
		public List<Order> Orders { get { return orders; } }

		/// <summary>
		/// Does nothing here; the platform shows the indicator on the strategy's chart.
		/// </summary>
		public void AddChartIndicator(IndicatorBase indicator) { }
		/// <summary>
		/// Does nothing here, unlike the platform, which cancels the strategy's working orders,
		/// closes its position and disables it.
		/// </summary>
		public void CloseStrategy(string signalName) { }

		protected virtual void OnOrderUpdate(Order order, double limitPrice, double stopPrice, int quantity, int filled, double averageFillPrice, OrderState orderState, DateTime time, ErrorCode error, string comment) { }
		protected virtual void OnExecutionUpdate(Execution execution, string executionId, double price, int quantity, MarketPosition marketPosition, string orderId, DateTime time) { }

		// Stops and targets are orders the platform places on fills; the stand-in fills nothing.
		public void SetProfitTarget(CalculationMode mode, double value) { }
		public void SetProfitTarget(string fromEntrySignal, CalculationMode mode, double value) { }
		public void SetStopLoss(CalculationMode mode, double value) { }
		public void SetStopLoss(string fromEntrySignal, CalculationMode mode, double value, bool isSimulatedStop) { }
		public void SetTrailStop(string fromEntrySignal, CalculationMode mode, double value, bool isSimulatedStop) { }

		public Order EnterLong(int quantity, string signalName) { return Submit(OrderAction.Buy, OrderType.Market, quantity, 0, 0, signalName); }
		public Order EnterShort(int quantity, string signalName) { return Submit(OrderAction.SellShort, OrderType.Market, quantity, 0, 0, signalName); }
		/// <summary>
		/// The fromEntrySignal argument is ignored here and the whole position's quantity is used;
		/// the platform exits only what the named entry filled when one is given.
		/// </summary>
		public Order ExitLong(string signalName, string fromEntrySignal) { return Submit(OrderAction.Sell, OrderType.Market, Position.Quantity, 0, 0, signalName); }
		public Order ExitShort(string signalName, string fromEntrySignal) { return Submit(OrderAction.BuyToCover, OrderType.Market, Position.Quantity, 0, 0, signalName); }
		public Order ExitLong(int quantity, string signalName, string fromEntrySignal) { return Submit(OrderAction.Sell, OrderType.Market, quantity, 0, 0, signalName); }
		public Order ExitShort(int quantity, string signalName, string fromEntrySignal) { return Submit(OrderAction.BuyToCover, OrderType.Market, quantity, 0, 0, signalName); }

		/// <summary>
		/// The series index and isLiveUntilCancelled are ignored here; the platform cancels an
		/// order not marked live until cancelled when it is not resubmitted by the bar's end.
		/// </summary>
		public Order EnterLongLimit(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double limitPrice, string signalName) { return Submit(OrderAction.Buy, OrderType.Limit, quantity, limitPrice, 0, signalName); }
		public Order EnterShortLimit(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double limitPrice, string signalName) { return Submit(OrderAction.SellShort, OrderType.Limit, quantity, limitPrice, 0, signalName); }
		public Order ExitLongLimit(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double limitPrice, string signalName, string fromEntrySignal) { return Submit(OrderAction.Sell, OrderType.Limit, quantity, limitPrice, 0, signalName); }
		public Order ExitShortLimit(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double limitPrice, string signalName, string fromEntrySignal) { return Submit(OrderAction.BuyToCover, OrderType.Limit, quantity, limitPrice, 0, signalName); }
		public Order ExitLongStopMarket(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double stopPrice, string signalName, string fromEntrySignal) { return Submit(OrderAction.Sell, OrderType.StopMarket, quantity, 0, stopPrice, signalName); }
		public Order ExitShortStopMarket(int barsInProgressIndex, bool isLiveUntilCancelled, int quantity, double stopPrice, string signalName, string fromEntrySignal) { return Submit(OrderAction.BuyToCover, OrderType.StopMarket, quantity, 0, stopPrice, signalName); }

		/// <summary>Records the order; before BarsRequiredToTrade the platform ignores it, and so does this.</summary>
		private Order Submit(OrderAction action, OrderType type, int quantity, double limitPrice, double stopPrice, string signalName)
		{
			if (CurrentBar < BarsRequiredToTrade)
				return null;
			Order order = new Order { Name = signalName, OrderAction = action, OrderType = type, Quantity = quantity, LimitPrice = limitPrice, StopPrice = stopPrice };
			orders.Add(order);
			return order;
		}
	}

	public abstract class MarketAnalyzerColumnBase : NinjaScriptBase { }

	public abstract class PerformanceMetricBase : NinjaScriptBase { }
}

namespace NinjaTrader.Gui.NinjaScript
{
	public abstract class IndicatorRenderBase : NinjaTrader.NinjaScript.IndicatorBase
	{
		public ChartBars ChartBars { get { return null; } }
		public ChartPanel ChartPanel { get { return null; } }
		public SharpDX.Direct2D1.RenderTarget RenderTarget { get { return null; } }
		public virtual void OnRenderTargetChanged() { }
		protected virtual void OnRender(ChartControl chartControl, ChartScale chartScale) { }
	}

	public abstract class StrategyRenderBase : NinjaTrader.NinjaScript.StrategyBase
	{
		private readonly System.Collections.ObjectModel.ObservableCollection<System.Windows.UIElement> userControlCollection = new System.Collections.ObjectModel.ObservableCollection<System.Windows.UIElement>();
		public ChartControl ChartControl { get { return null; } }
		public System.Collections.ObjectModel.ObservableCollection<System.Windows.UIElement> UserControlCollection { get { return userControlCollection; } }
	}
}
