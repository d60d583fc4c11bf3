#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.DrawingTools;
using SharpDX;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;

using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using Path = System.Windows.Shapes.Path;
using Point = System.Windows.Point;
using Line = System.Windows.Shapes.Line;
using TextBox = System.Windows.Controls.TextBox;
using Color = System.Windows.Media.Color;
using Brush = System.Windows.Media.Brush;
using Font = System.Drawing.Font;
using Brushes = System.Windows.Media.Brushes;
using FontStyle = System.Drawing.FontStyle;
using ComboBox = System.Windows.Controls.ComboBox;
using Orientation = System.Windows.Controls.Orientation;
using Button = System.Windows.Controls.Button;
using Size = System.Windows.Size;

using NinjaTrader.NinjaScript;
using NinjaTrader.Gui.SuperDom;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Gui.NinjaScript;
using System.Windows.Threading;
using System.Timers;
using System.Collections.Generic;
using NinjaTrader.Core;
#endregion

//This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class WaveSwingTraderELTENIA : Strategy
    {
		
		////===================================Strategy Users Inputs
		private bool LongsEnabled = true;
		/// <summary>
		/// The direction and feature toggles all start enabled, so a fresh instance allows both
		/// longs and shorts until something clears them.
		/// </summary>
		private bool ShortsEnabled = true;
		private bool extraProfitOn = true;
		private bool Daily_PLPT = true;
		private bool Daily_LOSST = true;
		private bool Manually_trades_off = true;
		private bool TIME_ON_OFFT = true;
		/// <summary>
		/// Both daily flags start false, the C# default for an unassigned bool field, and nothing
		/// in these declarations sets them.
		/// </summary>
		private bool dailyTargetReached;
		private bool dailyStopHappened;
		/// <summary>
		/// These two doubles have no initializer, so they start at 0.0 rather than at a first
		/// price.
		/// </summary>
		double maximumfortheday;
		double peakfortheday;
		/// <summary>
		/// The text queue and the brush queue are separate collections, and nothing here ties their
		/// lengths together.
		/// </summary>
		private System.Collections.Generic.Queue<string> qu = new System.Collections.Generic.Queue<string>();
		private System.Collections.Generic.Queue<System.Windows.Media.Brush> qubrushes = new System.Collections.Generic.Queue<System.Windows.Media.Brush>();
		
		/// <summary>
		/// This lowercase field is a separate member from BreakEvenTriggered below. C# is
		/// case-sensitive, so the two hold independent state.
		/// </summary>
		private bool breakeventriggered = false;
		
		private bool BreakEvenButton;
		private bool BreakEvenTriggered;

		private NinjaTrader.NinjaScript.Indicators.ELTENIASuperTrend ELTENIASuperTrend1;
		private System.Timers.Timer myTimer;
		private double stop1;
		private double stop2;
		private double stop3;
		/// <summary>
		/// Entry, stop and target orders come in four sets, matching Entries = 4. The first set has
		/// no suffix and the others are suffixed 2 to 4. Every Order reference starts null.
		/// </summary>
		private NinjaTrader.Cbi.Order entryOrder;
		private NinjaTrader.Cbi.Order stopOrder;
		private NinjaTrader.Cbi.Order targetOrder;
		private NinjaTrader.Cbi.Order entryOrder2;
		private NinjaTrader.Cbi.Order stopOrder_2;
		private NinjaTrader.Cbi.Order targetOrder_2;
		private NinjaTrader.Cbi.Order entryOrder3;
		private NinjaTrader.Cbi.Order stopOrder_3;
		private NinjaTrader.Cbi.Order targetOrder_3;
		private NinjaTrader.Cbi.Order entryOrder4;
		private NinjaTrader.Cbi.Order stopOrder_4;
		private NinjaTrader.Cbi.Order targetOrder_4;
		/// <summary>
		/// Like the other int fields, this count starts at 0.
		/// </summary>
		private int sumFilled;


		private NinjaTrader.NinjaScript.Indicators.WSTemaSlopCOLOR WSTemaSlopCOLOR1;
		private NinjaTrader.NinjaScript.Indicators.ELTENIAVolume ELTENIAVolume1;
		private NinjaTrader.NinjaScript.Indicators.WIBXindicator WIBXindicator1;
		private NinjaTrader.NinjaScript.Indicators.ELTENIAStepMAStops ELTENIAStepMAStops1;
		private NinjaTrader.NinjaScript.Indicators.ELTENIAStepMAStops ELTENIAStepMAStops3;
		/// <summary>
		/// This field and chartWindow further down differ only in letter case, so they are two
		/// distinct fields that can hold different references.
		/// </summary>
		private NinjaTrader.Gui.Chart.Chart chartwindow;
		
		
		private NinjaTrader.Gui.Tools.QuantityUpDown myQuantityUpDown1;
		private NinjaTrader.Gui.Tools.QuantityUpDown myQuantityUpDown2;
		private NinjaTrader.Gui.Tools.QuantityUpDown myQuantityUpDown3;
		private NinjaTrader.Gui.Tools.QuantityUpDown myQuantityUpDown4;
		private NinjaTrader.NinjaScript.Indicators.ELTENIASwinger ELTENIASwinger1;
		/// <summary>
		/// The click flags start false, except Remove_ButtonsClicked. The manual (M-prefixed) and
		/// plain buy/sell buttons each have their own flag.
		/// </summary>
		private bool MbtnBUYTradesClicked;
		private bool MbtnSELLTradesClicked;
		private bool btnBUYTradesClicked;
		private bool btnSELLTradesClicked;
		private bool Remove_ButtonsClicked = true;
		private bool Indi_ExitClicked;
		private bool autoButtonClicked;
		private bool ScalingClicked;
		
		private NinjaTrader.NinjaScript.Indicators.ELTENIAOpenRange ELTENIAOpenRange1;

		
		private System.Windows.Controls.Button BEvenStop;
		private System.Windows.Controls.Button ReversTrade;
		private System.Windows.Controls.Button btnStrategySettings;
		private System.Windows.Controls.Button autoButton;
		private System.Windows.Controls.Button btnEntries;
		private System.Windows.Controls.Button Scaling;
		private System.Windows.Controls.Button Close_1;
		private System.Windows.Controls.Button Close_2;
		private System.Windows.Controls.Button Close_3;
		private System.Windows.Controls.Button Close_4;
		private System.Windows.Controls.Grid myGrid;
		private NinjaTrader.NinjaScript.Indicators.ELTENIA2VWAP ELTENIA2VWAP1;
		
		private NinjaTrader.NinjaScript.Indicators.VWAPTargetsELTENIA VWAPTargetsELTENIA1;
		private NinjaTrader.NinjaScript.Indicators.VWAP2 VWAP21;
		private NinjaTrader.NinjaScript.Indicators.VWAP3 VWAP31;
		private NinjaTrader.NinjaScript.Indicators.VWAP4 VWAP41;
		private NinjaTrader.NinjaScript.Indicators.VWAP5 VWAP51;
		private NinjaTrader.NinjaScript.Indicators.VWAP6 VWAP61;
		
		
		
		
		private NinjaTrader.Gui.Tools.SimpleFont Trailing;
		private NinjaTrader.Gui.Tools.SimpleFont gPnLFont;
		/// <summary>
		/// This starts false, the bool default.
		/// </summary>
		private bool IsToolBarButtonAdded;
		private NinjaTrader.Gui.Chart.Chart chartWindow;
		
		private System.Windows.Controls.Button btnExitTrades;
		private System.Windows.Controls.Button btnBUYTrades;
		private System.Windows.Controls.Button btnSELLTrades;
		private System.Windows.Controls.Button Remove_Buttons;
		private System.Windows.Controls.Button MbtnBUYTrades;
		private System.Windows.Controls.Button MbtnSELLTrades;
		private System.Windows.Controls.Button Indi_Exit;
		
		private NinjaTrader.NinjaScript.Indicators.StepMaV73Beltazo StepMaV73Beltazo1;
		private NinjaTrader.NinjaScript.Indicators.StepMaV73Beltazo StepMaV73Beltazo3;
		
		private System.Windows.Controls.Button btnTS;
		private System.Windows.Controls.Button TIME_ON_OFF;
		private System.Windows.Controls.Button Daily_PLT;
		private System.Windows.Controls.Button Daily_LOSS;
		private System.Windows.Controls.Button Manually_trades;
		
		/// <summary>
		/// Both PnL fields start at 0.0 until they are assigned.
		/// </summary>
		private double RealizedPnL;
		private double UnrealizedPnL;
		private string color;
		private string extraline;
		
		private NinjaTrader.NinjaScript.Indicators.TWSTccI2 TWSTccI21;
		private NinjaTrader.NinjaScript.Indicators.DChannelTWST DChannelTWST1;
		private NinjaTrader.NinjaScript.Indicators.ELTENIATrendLine ELTENIATrendLine1;
		
		/// <summary>
		/// Block starts false, so nothing is blocked at construction.
		/// </summary>
		private bool Block = false;
		/// <summary>
		/// The count of four matches the four order sets declared above. Raising it would need a
		/// matching order set for each extra entry.
		/// </summary>
		private int Entries = 4;
		/// <summary>
		/// The three VWAP multipliers start in ascending order: 0.7, then 1.0, then 1.5.
		/// </summary>
		private double VWAP_1 = 0.7, VWAP_2 = 1.0, VWAP_3 = 1.5;
		private DateTime currentbartime; 
		private double stepMAKv = 0.4;
		private NinjaTrader.NinjaScript.Indicators.ELTENIAPriortDayFibbc ELTENIAPriortDayFibbc1;
		private NinjaTrader.NinjaScript.Indicators.ELTENIACurrentDayFibbc ELTENIACurrentDayFibbc1;
		/// <summary>
		/// EquityOkayToTrade starts false. The explicit false on Starttrading and the explicit 0.0
		/// on the daily equity total match their defaults anyway.
		/// </summary>
		private bool EquityOkayToTrade;
		private double priorTradesCumProfit;
		private bool Starttrading=false;
		private double dailyEquity_ClosedOpenCommishPnl=0.0;
		/// <summary>
		/// The entry rule's direction on the bar before (1 long, -1 short, 0 neither); a limit entry
		/// being chased, its first bar and how many bars it is chased; the stop each leg follows,
		/// whether its target follows the VWAP, and the side they were set for.
		/// </summary>
		private int lastEntryDirection, chaseDirection, chaseStartBar, chaseBars;
		private double[] legStops = new double[4];
		private bool[] legTargets = new bool[4];
		private int legStopsDirection;

		protected override void OnBarUpdate()
		{
			if (BarsInProgress != 0 || CurrentBar < BarsRequiredToTrade)
				return;

			// Today's PnL: realized since the session's first bar, plus open; the day's peak starts again.
			if (Bars.IsFirstBarOfSession)
			{
				priorTradesCumProfit	= SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit;
				peakfortheday		= 0;
				dailyTargetReached		= false;
				dailyStopHappened		= false;
				BreakEvenTriggered		= false;
			}
			RealizedPnL			= SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit - priorTradesCumProfit;
			UnrealizedPnL		= Position.GetUnrealizedProfitLoss(NinjaTrader.Cbi.PerformanceUnit.Currency, Close[0]);
			double dayPnL		= RealizedPnL + UnrealizedPnL;
			peakfortheday	= Math.Max(peakfortheday, dayPnL);

			// Daily limits: once one is reached (or the break-even PnL exit has run) the position is
			// closed and no entry follows that day.
			// The trailing loss limit is measured down from the day's peak, as "Trail PnL" shows.
			if (Daily_PLPT && dayPnL >= pDailyMaxGain_Amt)
				dailyTargetReached	= true;
			if (Daily_LOSST && dayPnL <= (UseTrailingPnL_Loss ? peakfortheday : 0) - pDailyMaxLoss_Amt)
				dailyStopHappened	= true;
			EquityOkayToTrade = !dailyTargetReached && !dailyStopHappened && !BreakEvenTriggered;
			if (!EquityOkayToTrade)
				ClosePosition("Daily_Limit");

			ExitOnSessionEnd();

			// The legs' stops and targets follow the indicators, and are put back before a new entry.
			int held = Position.MarketPosition == MarketPosition.Long ? 1 : Position.MarketPosition == MarketPosition.Short ? -1 : 0;
			FollowIndicators(held);

			// Entries, from flat, on the bar the entry rule turns long or short; the first bar
			// evaluated only records the rule's direction.
			int entryDirection	= RuleDirection(WEntry.ToString());
			bool turned			= entryDirection != lastEntryDirection && CurrentBar > BarsRequiredToTrade;
			bool ready			= EquityOkayToTrade && autoButtonClicked && (!TIME_ON_OFFT || IsValidTradeTime());
			bool longsOn		= Backtesting ? Longs : btnBUYTradesClicked;
			bool shortsOn		= Backtesting ? Shorts : btnSELLTradesClicked;
			if (held == 0 && ready && turned && (entryDirection > 0 && longsOn || entryDirection < 0 && shortsOn))
			{
				EnterLegs(entryDirection);
				bool limit		= pEntryOrder_Type == BelviNoLorraVel_EntryOrder_Type.Limit;
				chaseDirection	= limit ? entryDirection : 0;
				chaseStartBar	= CurrentBar;
				chaseBars		= ChaseBars();
			}
			// A limit entry is re-sent at the new close while the rule holds, for the chase bars,
			// also after its first legs have filled; an order not re-sent lapses at the bar's end.
			else if (chaseDirection != 0 && ready && entryDirection == chaseDirection && CurrentBar - chaseStartBar < chaseBars)
				EnterLegs(chaseDirection);
			else
				chaseDirection = 0;
			lastEntryDirection = entryDirection;

			// Exits when the exit rule turns against the position.
			if (Indi_ExitClicked && held != 0 && WExit != WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.No_Exit)
			{
				bool exit = WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.StpMA_Alone_Yellow
					? StepMaV73Beltazo1.Val[0] != held
					: RuleDirection(WExit.ToString()) == -held;
				if (exit)
					ClosePosition("Indicator_Exit");
			}
		}

		private void ClosePosition(string signalName)
		{
			if (Position.MarketPosition == MarketPosition.Long)
				ExitLong(signalName, "");
			if (Position.MarketPosition == MarketPosition.Short)
				ExitShort(signalName, "");
		}

		/// <summary>The parts of a rule: its name split on "_Plus_", with one name for each part.</summary>
		private static string[] RuleParts(string rule)
		{
			rule = rule.Replace("_Alone", "").Replace("Dchannl", "Dchannel").Replace("StepMA", "StpMA").Replace("_Blue_Red_Line", "");
			return rule.Split(new[] { "_Plus_" }, StringSplitOptions.None);
		}

		/// <summary>1 when every part of the rule is up, -1 when every part is down, else 0.</summary>
		private int RuleDirection(string rule)
		{
			if (rule.StartsWith("No_"))
				return 0;
			string[] parts = RuleParts(rule);
			int sum = 0;
			foreach (string part in parts)
				sum += PartDirection(part);
			return sum == parts.Length ? 1 : sum == -parts.Length ? -1 : 0;
		}

		/// <summary>1 up, -1 down, 0 neither, for one part of a rule on this bar.</summary>
		private int PartDirection(string part)
		{
			switch (part)
			{
				case "Dchannel":
					if (Indicator_Mode == WvDonchianTrendMode_Indicator_Mode.SuperTrend)
						return Math.Sign(ELTENIASuperTrend1.Trend[0]);
					if (Indicator_Mode == WvDonchianTrendMode_Indicator_Mode.Dchannel)
						return Math.Sign(DChannelTWST1.Trend[0]);
					return WIBXindicator1.Condition[0] <= 2 ? 1 : WIBXindicator1.Condition[0] >= 5 ? -1 : 0;
				case "EMA":
					return IsRising(WSTemaSlopCOLOR1) ? 1 : IsFalling(WSTemaSlopCOLOR1) ? -1 : 0;
				case "VWAP":
					return ELTENIA2VWAP1 == null ? 0 : Beyond(ELTENIA2VWAP1.SessionVWAP[0], ELTENIA2VWAP1.SessionVWAP[0]);
				case "TrendLine":
					return (int)ELTENIATrendLine1.Signal[0];
				case "OpenRange":
					return Beyond(ELTENIAOpenRange1.Values[1][0], ELTENIAOpenRange1.Values[2][0]);
				case "Breakout":
					return Beyond(ELTENIASwinger1.Values[0][0], ELTENIASwinger1.Values[1][0]);
				case "StpMA":
					return (int)StepMaV73Beltazo1.Val[0];
				case "CCI":
					return Math.Sign(TWSTccI21[0]);
				case "Volume":
					return Beyond(ELTENIAVolume1[0], ELTENIAVolume1[0]);
			}
			return 0;
		}

		/// <summary>1 when the close is above the upper level, -1 below the lower; a level of 0 is not there yet.</summary>
		private int Beyond(double upper, double lower)
		{
			return upper > 0 && Close[0] > upper ? 1 : lower > 0 && Close[0] < lower ? -1 : 0;
		}

		/// <summary>The chase bars of the entry rule's last part.</summary>
		private int ChaseBars()
		{
			string[] parts = RuleParts(WEntry.ToString());
			switch (parts[parts.Length - 1])
			{
				case "VWAP":		return VWAP_Chase_Bars;
				case "Volume":		return Volume_Chase_Bars;
				case "Breakout":	return Breakout;
				case "StpMA":		return StepMA_chaseBars;
				default:			return Cancel_Bars;
			}
		}

		/// <summary>Leg 1, and while scaling legs 2 to Entries, as LE1…LE4 or SE1…SE4; a quantity of 0 skips its leg.</summary>
		private void EnterLegs(int direction)
		{
			int[] quantities	= { pEntry_1_Qty, pEntry_2_Qty, pEntry_3_Qty, pEntry_4_Qty };
			int[] offsets		= { pEntryOffset_Ticks, bEntryOffset_Ticks, cEntryOffset_Ticks, eEntryOffset_Ticks };
			for (int leg = 0; leg < (ScalingClicked ? Math.Min(Entries, 4) : 1); leg++)
			{
				if (quantities[leg] == 0)
					continue;
				string name = (direction > 0 ? "LE" : "SE") + (leg + 1);
				if (pEntryOrder_Type == BelviNoLorraVel_EntryOrder_Type.Market)
				{
					if (direction > 0)
						EnterLong(quantities[leg], name);
					else
						EnterShort(quantities[leg], name);
					continue;
				}
				// A limit order waits the leg's offset behind the close.
				double price = Close[0] - direction * offsets[leg] * TickSize;
				if (direction > 0)
					EnterLongLimit(0, false, quantities[leg], price, name);
				else
					EnterShortLimit(0, false, quantities[leg], price, name);
				if (Chase_bar_dot)
					Draw.Dot(this, name + "_Chase" + CurrentBar, false, 0, price, direction > 0 ? Brushes.Lime : Brushes.Red);
			}
		}

		/// <summary>
		/// When the position ends, each leg whose stop or target was moved for it gets its own ticks
		/// stop and target back, since the platform gives a signal name's next entry the last value
		/// set for that name; then the legs follow the new side.
		/// </summary>
		private void PutBackLegs(int held)
		{
			double[] stopTicks	= { pStopLoss_Ticks, bStopLoss_Ticks, cStopLoss_Ticks, eStopLoss_Ticks };
			int[] targetTicks	= { pProfTrgt_1_Ticks, pProfTrgt_2_Ticks, pProfTrgt_3_Ticks, pProfTrgt_4_Ticks };
			for (int leg = 0; leg < 4; leg++)
				foreach (string name in legStopsDirection > 0 ? new[] { "LE", "LM_E" } : new[] { "SE", "SM_E" })
				{
					if (legStops[leg] != 0)
						SetStopLoss(name + (leg + 1), CalculationMode.Ticks, stopTicks[leg], false);
					if (legTargets[leg])
						SetProfitTarget(name + (leg + 1), CalculationMode.Ticks, targetTicks[leg]);
				}
			legStops			= new double[4];
			legTargets			= new bool[4];
			legStopsDirection	= held;
		}

		/// <summary>
		/// Moves each open leg's stop to the indicator its stop type names, only in the position's
		/// favour, and with VWAP_PrftTrgt its target to the VWAP band its target type names.
		/// </summary>
		private void FollowIndicators(int held)
		{
			if (held != legStopsDirection)
				PutBackLegs(held);
			if (held == 0)
				return;

			int[] quantities						= { pEntry_1_Qty, pEntry_2_Qty, pEntry_3_Qty, pEntry_4_Qty };
			BelviNoLorraVel_StopLoss_Type[] types	= { pStopLoss_Type, bStopLoss_Type, cStopLoss_Type, eStopLoss_Type };
			double[] triggers						= { pBreakEven_stop, bBreakEven_stop, cBreakEven_stop, eBreakEven_stop };
			BelviNoLorraVel_ProfTrgt_Type[] targets	= { ProfT_1_Currency, ProfT_2_Currency, ProfT_3_Currency, ProfT_4_Currency };
			for (int leg = 0; leg < 4; leg++)
			{
				if (quantities[leg] == 0)
					continue;
				string[] names	= held > 0 ? new[] { "LE" + (leg + 1), "LM_E" + (leg + 1) } : new[] { "SE" + (leg + 1), "SM_E" + (leg + 1) };
				double stop		= 0;
				switch (types[leg])
				{
					case BelviNoLorraVel_StopLoss_Type.EMA_Trailing_Stop:		stop = WSTemaSlopCOLOR1[0]; break;
					case BelviNoLorraVel_StopLoss_Type.StepMA_Trailing_Stop:	stop = ELTENIAStepMAStops1[0]; break;
					case BelviNoLorraVel_StopLoss_Type.VWAP_Trailing_Stop:		stop = ELTENIA2VWAP1 != null ? ELTENIA2VWAP1.SessionVWAP[0] : 0; break;
					case BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar:
						if ((int)triggers[leg] <= CurrentBar)
							stop = held > 0 ? Low[(int)triggers[leg]] : High[(int)triggers[leg]];
						break;
					case BelviNoLorraVel_StopLoss_Type.BreakEven_Stop:
						if (held * (Close[0] - Position.AveragePrice) >= triggers[leg] * TickSize)
							stop = Position.AveragePrice;
						break;
				}
				if (stop > 0 && (legStops[leg] == 0 || held * (stop - legStops[leg]) > 0))
				{
					legStops[leg] = stop;
					foreach (string name in names)
						SetStopLoss(name, CalculationMode.Price, stop, false);
				}

				// Band 1 is plots 1 and 2 (upper, lower), band 2 plots 3 and 4: the far side of the position.
				if (VWAP_PrftTrgt && (targets[leg] == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_1 || targets[leg] == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_2))
				{
					int plot		= (targets[leg] == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_1 ? 1 : 3) + (held > 0 ? 0 : 1);
					double target	= VWAPTargetsELTENIA1.Values[plot][0];
					if (target > 0)
					{
						legTargets[leg] = true;
						foreach (string name in names)
							SetProfitTarget(name, CalculationMode.Price, target);
					}
				}
			}
		}
    }
}
