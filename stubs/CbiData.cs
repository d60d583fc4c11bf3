// Stand-in for the trading platform (the host that loads these scripts): instruments, orders,
// positions and bars. No connection and no order routing: orders are kept, never filled, and the
// position stays as it is. Bars are given by whoever hosts the script (the example reads a CSV).
#region Using declarations
using System;
using System.Collections.Generic;
#endregion

namespace NinjaTrader.Cbi
{
	public enum MarketPosition { Flat, Long, Short }
	public enum OrderState { Initialized, Submitted, Accepted, Working, PartFilled, Filled, Cancelled, Rejected }
	public enum OrderAction { Buy, BuyToCover, Sell, SellShort }
	public enum OrderType { Market, Limit, StopMarket }
	public enum ErrorCode { NoError }
	public enum TimeInForce { Day, Gtc }
	public enum PerformanceUnit { Currency, Percent, Pips, Points, Ticks }
	public enum LogLevel { Alert, Error, Information, Warning }
	public enum ConnectionStatus { Connected, Connecting, ConnectionLost, Disconnected }
	public enum Provider { Playback, Simulator }

	public class Order
	{
		public Order() { OrderState = OrderState.Submitted; }
		public string Name { get; set; }
		public OrderAction OrderAction { get; set; }
		public OrderType OrderType { get; set; }
		public int Quantity { get; set; }
		public double LimitPrice { get; set; }
		public double StopPrice { get; set; }
		public OrderState OrderState { get; set; }
		public int Filled { get; set; }
		public double AverageFillPrice { get; set; }

		public override string ToString()
		{
			return OrderAction + " " + OrderType + " " + Quantity + " '" + Name + "'"
				+ (LimitPrice != 0 ? " limit " + LimitPrice : "") + (StopPrice != 0 ? " stop " + StopPrice : "");
		}
	}

	public class Execution
	{
		public Order Order { get; set; }
		public int Quantity { get; set; }
	}

	public class Position
	{
		public MarketPosition MarketPosition { get; set; }
		public double AveragePrice { get; set; }
		public int Quantity { get; set; }

		public double GetUnrealizedProfitLoss(PerformanceUnit unit, double price)
		{
			if (MarketPosition == MarketPosition.Flat)
				return 0;
			double points = MarketPosition == MarketPosition.Long ? price - AveragePrice : AveragePrice - price;
			return points * Quantity;
		}
	}

	public class TradesPerformanceValues
	{
		public double CumProfit { get; set; }
	}

	public class TradesPerformance
	{
		private readonly TradesPerformanceValues currency = new TradesPerformanceValues();
		public TradesPerformanceValues Currency { get { return currency; } }
	}

	public class TradeCollection
	{
		private readonly TradesPerformance tradesPerformance = new TradesPerformance();
		public TradesPerformance TradesPerformance { get { return tradesPerformance; } }
	}

	public class MasterInstrument
	{
		public MasterInstrument(double tickSize) { TickSize = tickSize; }
		public double TickSize { get; private set; }
		public double RoundToTickSize(double price) { return Math.Round(price / TickSize) * TickSize; }
		public string FormatPrice(double price) { return price.ToString("0.########", System.Globalization.CultureInfo.InvariantCulture); }
	}

	public class ConnectOptions
	{
		public Provider Provider { get; set; }
	}

	/// <summary>The stand-in has no data feed: its connection is always disconnected.</summary>
	public class Connection
	{
		private readonly ConnectOptions options = new ConnectOptions { Provider = Provider.Simulator };
		public ConnectionStatus PriceStatus { get { return ConnectionStatus.Disconnected; } }
		public ConnectOptions Options { get { return options; } }
		public DateTime Now { get { return DateTime.Now; } }
	}

	public class Instrument
	{
		private readonly Connection connection = new Connection();
		public Instrument(string fullName, double tickSize) { FullName = fullName; MasterInstrument = new MasterInstrument(tickSize); }
		public string FullName { get; private set; }
		public MasterInstrument MasterInstrument { get; private set; }
		public Connection GetMarketDataConnection() { return connection; }
	}
}

namespace NinjaTrader.Data
{
	/// <summary>One bar of price data.</summary>
	public class Bar
	{
		public DateTime Time;
		public double Open, High, Low, Close, Volume;
	}

	/// <summary>The bars a script runs on, with the index of the bar being processed.</summary>
	public class Bars
	{
		private readonly List<Bar> bars;

		public Bars(Cbi.Instrument instrument, List<Bar> bars)
		{
			Instrument = instrument;
			this.bars = bars;
			CurrentBar = -1;
		}

		public Cbi.Instrument Instrument { get; private set; }
		public int Count { get { return bars.Count; } }
		/// <summary>Set by the host as it walks the bars.</summary>
		public int CurrentBar { get; set; }
		public Bar GetBar(int index) { return bars[index]; }

		/// <summary>A session starts on the first bar and wherever the trading date changes.</summary>
		public bool IsFirstBarOfSession
		{
			get { return CurrentBar == 0 || (CurrentBar > 0 && bars[CurrentBar].Time.Date != bars[CurrentBar - 1].Time.Date); }
		}
	}

	public class SessionIterator
	{
		private readonly Bars bars;
		public SessionIterator(Bars bars) { this.bars = bars; }

		/// <summary>True when the time falls on a trading date of the bars.</summary>
		public bool IsInSession(DateTime time, bool timeLocal, bool includesEndTimeStamp)
		{
			return bars.Count > 0 && time.Date >= bars.GetBar(0).Time.Date && time.Date <= bars.GetBar(bars.Count - 1).Time.Date;
		}
	}

	public class MarketDataEventArgs : EventArgs
	{
		public double Last { get; set; }
	}

	public class TradingHours { }
}

namespace NinjaTrader.Data.Historical { internal static class NamespaceHolder { } }
