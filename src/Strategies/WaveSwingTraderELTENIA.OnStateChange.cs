/*
 * Sets up and tears down the strategy through NinjaTrader's state callback. SetDefaults seeds
 * every setting and Configure builds two fonts. DataLoaded creates the indicator instances,
 * decides which of them are drawn, and fixes the stop, trailing-stop and profit-target orders for
 * four entry slots. Historical does one of two things: with no chart it copies the on/off switches
 * into the click flags, and with a chart it queues the build of the button grid and menu items on
 * the chart's UI thread. Terminated stops the 30-second timer and queues the reverse, unhooking
 * each handler and writing the up-down quantities back to the entry settings.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.SuperDom;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
using SharpDX;
using SharpDX.Direct2D1;
using SharpDX.Mathematics.Interop;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using DashStyleHelper = NinjaTrader.Gui.DashStyleHelper;
using TextBox = System.Windows.Controls.TextBox;
using NinjaTrader.NinjaScript.Strategies;
using System.Windows.Controls;
using System.Timers;
#endregion


namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class WaveSwingTraderELTENIA : Strategy
	{
		/// <summary>
		/// The platform calls this once per state change, in the order SetDefaults, Configure,
		/// DataLoaded, Historical and at the end Terminated. Each branch can therefore rely on the
		/// earlier ones: DataLoaded reads settings the user has already applied, and Terminated
		/// stops the timer that DataLoaded started and removes the controls that Historical built.
		/// </summary>
		protected override void OnStateChange()
		{
			// These are starting values only. The user's settings replace them before Configure,
			// so every later branch reads the properties again and never assumes these literals.
			if (State == State.SetDefaults)
			{
				Description									= @"TWSTlorravelFullyAutomated";
				Name										= "ELTENIA_Scalper";
				// OnBarClose runs the bar logic once per finished bar, so a signal formed on a bar
				// can act only after that bar closes.
				Calculate										= Calculate.OnBarClose;
				// With UniqueEntries, the one-entry-per-direction limit counts per signal name.
				// Differently named entries such as LE1 and LE2 can therefore be open in the same
				// direction at the same time.
				EntriesPerDirection							= 1;
				EntryHandling								= EntryHandling.UniqueEntries;
				// The platform flattens the position 30 seconds before the session closes.
				IsExitOnSessionCloseStrategy				= true;
				ExitOnSessionCloseSeconds					= 30;
				IsFillLimitOnTouch							= false;
				// Series kept by the strategy hold only the last 256 bars, so a lookback longer
				// than that finds no data.
				MaximumBarsLookBack							= MaximumBarsLookBack.TwoHundredFiftySix;
				OrderFillResolution							= OrderFillResolution.Standard;
				Slippage										= 0;
				// When enabled, the strategy waits until its historical position is flat before it
				// places live orders.
				StartBehavior								= StartBehavior.WaitUntilFlat;
				TimeInForce									= TimeInForce.Gtc;
				TraceOrders									= false;
				// A realtime order error stops the strategy, cancels its working orders and closes
				// its position.
				RealtimeErrorHandling						= RealtimeErrorHandling.StopCancelClose;
				// Stop and target orders are tied to each entry execution rather than to the whole
				// position. This is what lets each signal name set up in DataLoaded carry its own
				// stop and target.
				StopTargetHandling							= StopTargetHandling.PerEntryExecution;
				// Order methods have no effect until 20 bars have loaded.
				BarsRequiredToTrade							= 20;
				// Each optimisation pass builds a fresh instance, so fields such as the click
				// flags and the timer start from their initial values on every pass.
				IsInstantiatedOnEachOptimizationIteration	= true;
				PanelColorRising								= Brushes.MediumSeaGreen;
				PanelColorFalling								= Brushes.Pink;
				PanelColorRising_2								= Brushes.MediumSeaGreen;
				PanelColorFalling_2								= Brushes.Pink;
				// The _3 colours are the set that DataLoaded hands to the trend indicators. Rising
				// is blue, falling is red, Nutral_3 is yellow for neutral bars, and
				// Candleoutline_3 is black for outlines when Candle_Outline is on.
				PanelColorRising_3								= Brushes.Blue;
				PanelColorFalling_3								= Brushes.Red;
				Nutral_3										= Brushes.Yellow;
				Candleoutline_3									= Brushes.Black;
				// Dchannel is shared. It is passed to ELTENIASuperTrend and DChannelTWST, and
				// three times to WIBXindicator, so changing it moves all three indicators
				// together. The default is 14.
				Dchannel										= 14;
				// 14 is handed to SetCCI here. DataLoaded reads it back through GetCCI() when it
				// builds TWSTccI2, so the CCI line follows whatever this call stored.
				SetCCI(14);
				// EMASloop is passed to WSTemaSlopCOLOR, and Swinger to ELTENIASwinger, when
				// DataLoaded builds them.
				EMASloop										= 14;
				Swinger										= 40;
				Breakout										= 10;
				VWAP_Chase_Bars								= 10;
				Volume_Chase_Bars								= 10;
				// The p, b, c and e prefixes pick entry slots 1 to 4. DataLoaded applies
				// pStopLoss_*, bStopLoss_*, cStopLoss_* and eStopLoss_* to the signal names
				// numbered 1, 2, 3 and 4.
				pLock_Profit_Ticks							= 1;
				bLock_Profit_Ticks							= 1;
				cLock_Profit_Ticks							= 1;
				eLock_Profit_Ticks							= 1;
				BreakEvenPnLAmount							= 650;
				Trailing_PnL_Value							= 800;
				UseBreakEvenPnL								= false;
				// PaintBars and Arrows are passed straight into ELTENIASuperTrend. PaintBars also
				// decides whether DataLoaded overrides that indicator's bar and plot colours.
				PaintBars										= true;
				Arrows										= true;
				// Fast and Slow are the third argument of ELTENIAStepMAStops3 and
				// StepMaV73Beltazo3. Neither of those two instances is drawn by this method.
				Fast											= 12;
				Slow											= 26;
				StepMA_chaseBars								= 3;
				// StpVALUE and StpLEVEL go together into both ELTENIAStepMAStops1 and
				// StepMaV73Beltazo1, so those two lines always share the same pair. The defaults
				// are 22 and 3.
				StpLEVEL										= 3;
				StpVALUE										= 22;
				pEntryOffset_Ticks							= 0;
				Cancel_Bars									= 10;
				// A quantity of 0 switches a slot off here: the slot's pEntry_N_Qty > 0 guard
				// skips each stop and target call for that slot's signal names. These values also
				// seed the four up-down controls on the chart. Each defaults to 1.
				pEntry_1_Qty									= 1;
				pEntry_2_Qty									= 1;
				pEntry_3_Qty									= 1;
				pEntry_4_Qty									= 1;
				TS_Size										= 11;
				// trender is the second argument of ELTENIATrendLine when DataLoaded builds it.
				trender										= 5;
				POP_UP_BOX									= 35;
				R_R											= 3;
				// Targets default to 20, 40, 60 and 60 for slots 1 to 4. ProfT_N_Currency decides
				// whether each number is read as ticks, currency or pips.
				pProfTrgt_1_Ticks								= 20;
				pProfTrgt_2_Ticks							= 40;
				pProfTrgt_3_Ticks							= 60;
				pProfTrgt_4_Ticks							= 60;
				// fontsize_BOX is read when Configure builds gPnLFont, so a value the user sets
				// takes effect. The default gives a 13-point font.
				fontsize_BOX									= 13;
				// Left puts the button grid in the chart's top-left corner, and Right in the
				// top-right corner.
				switchbutton									= BelviNoLorraVel_switch_buttons.Left;
				PL_BOX											= BelviNoLorraVel_PL_BOX_SIZE.SMALL;
				// Default stops per slot: slot 1 is a fixed 20 ticks, slot 2 a trailing 30 ticks,
				// slot 3 a fixed 40 ticks and slot 4 a fixed 50 ticks.
				pStopLoss_Type									= BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks;
				pStopLoss_Ticks								= 20;
				bStopLoss_Type								= BelviNoLorraVel_StopLoss_Type.TrailStop_Ticks;
				bStopLoss_Ticks								= 30;
				cStopLoss_Type								= BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks;
				cStopLoss_Ticks								= 40;
				eStopLoss_Type								= BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks;
				eStopLoss_Ticks								= 50;
				// Both daily limits start on, at 500. DataLoaded does not read them. Historical
				// copies the two on/off switches into Daily_PLPT and Daily_LOSST.
				pDailyMaxGain_On 								= true;
				pDailyMaxGain_Amt								= 500;
				pDailyMaxLoss_On								= true;
				pDailyMaxLoss_Amt								= 500;
				// Parsing a bare time with the invariant culture gives today's date at that time,
				// whatever the machine's locale. Later code reads only TimeOfDay, so the date part
				// never matters. For example, "09:40" gives a TimeOfDay that Convert.ToString
				// writes as "09:40:00".
				Session1Start = DateTime.Parse("09:40", System.Globalization.CultureInfo.InvariantCulture);
				Session1End = DateTime.Parse("11:40", System.Globalization.CultureInfo.InvariantCulture);
				Session2Start = DateTime.Parse("14:00", System.Globalization.CultureInfo.InvariantCulture);
				Session2End = DateTime.Parse("16:00", System.Globalization.CultureInfo.InvariantCulture);
				// Sessions 3 to 6 start and end at the same time, 00:00.
				Session3Start = DateTime.Parse("00:00", System.Globalization.CultureInfo.InvariantCulture);
				Session3End = DateTime.Parse("00:00", System.Globalization.CultureInfo.InvariantCulture);
				Session4Start = DateTime.Parse("00:00", System.Globalization.CultureInfo.InvariantCulture);
				Session4End = DateTime.Parse("00:00", System.Globalization.CultureInfo.InvariantCulture);
				Session5Start  = DateTime.Parse("00:00", System.Globalization.CultureInfo.InvariantCulture);
				Session5End = DateTime.Parse("00:00", System.Globalization.CultureInfo.InvariantCulture);
				Session6Start = DateTime.Parse("00:00", System.Globalization.CultureInfo.InvariantCulture);
				Session6End = DateTime.Parse("00:00", System.Globalization.CultureInfo.InvariantCulture);	
				// Start_VWAP and End_VWAP reach the chart only through the Custom_Hours VWAP. The
				// Full_Session VWAP and the target VWAP use fixed "09:30" and "17:00" strings
				// instead.
				Start_VWAP = DateTime.Parse("09:30",System.Globalization.CultureInfo.InvariantCulture);
				End_VWAP = DateTime.Parse("17:00",System.Globalization.CultureInfo.InvariantCulture);				
				// Only sessions 1 and 2 are switched on here. One enabled session is enough to
				// make TIME_ON_OFFT true in the Historical branch.
				UseSession1 = true;
				UseSession2 = true;		

				}
			else if (State == State.Configure)
			{
				// This is built in Configure rather than SetDefaults, so fontsize_BOX already
				// holds the user's value. For example, a fontsize_BOX of 16 gives Arial at 16.
				gPnLFont = new SimpleFont("Arial", fontsize_BOX);
				// Unlike gPnLFont, the Trailing font's size is fixed at 22 and follows no setting.
				Trailing = new SimpleFont("Arial", 22);
			}
			else if (State == State.DataLoaded)
			{
				// Exactly one of the if-blocks from here to the PaintBars block matches the chosen ATR mode,
				// average type and input series, and it assigns ELTENIASuperTrend1. Every
				// combination of the three enums has to be covered, because the PaintBars block
				// below dereferences the field with no null check.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				// The tests come in groups of eight, one per Trend_Type value, each mapped by name
				// onto WTWSTMovingAverageType. WvTWSTLorraVel_ATR_Type.SMA maps to
				// WTWSTSuperTrendMode.ATR. There are fourteen groups, two ATR modes for each of
				// seven inputs, so adding an average type means adding one test to every group.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA  && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);	
				
				// Adaptive maps to WTWSTSuperTrendMode.Adaptive; otherwise this group repeats the
				// Close group above test for test. For example, Adaptive with EMA on Close passes
				// only the EMA test here. It builds ELTENIASuperTrend(Close, Adaptive, EMA, 14,
				// Arrows, PaintBars, false) under the default Dchannel.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Close)
					ELTENIASuperTrend1= ELTENIASuperTrend(Close, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// From here the same tests repeat with Open. Within each test, the tested input
				// option and the series handed to the indicator are always the same one.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA  && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// The Adaptive tests on Open. They differ from the group above only in the mode
				// passed.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.@Open)
					ELTENIASuperTrend1= ELTENIASuperTrend(Open, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// The High groups hand the bar High series to the indicator. ATR mode comes first,
				// then Adaptive.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA  && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// Adaptive on High, for each of the eight average types.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.High)
					ELTENIASuperTrend1= ELTENIASuperTrend(High, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// The Low groups follow the same pattern, with the bar Low series as input.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA  && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// Adaptive on Low. The last test of this group closes the Low input.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Low)
					ELTENIASuperTrend1= ELTENIASuperTrend(Low, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// Median is the platform's (High + Low) / 2 series. For example, a bar with High
				// 101 and Low 99 feeds 100 to the indicator.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA  && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// Adaptive on Median.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Median)
					ELTENIASuperTrend1= ELTENIASuperTrend(Median, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// Typical is (High + Low + Close) / 3. For example, High 101, Low 98 and Close 100
				// give 99.67.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA  && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				// Worked case: ATR type SMA, trend type HMA and input Typical pass only this test.
				// They build ELTENIASuperTrend(Typical, ATR, HMA, 14, Arrows, PaintBars, false).
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// Adaptive on Typical.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Typical)
					ELTENIASuperTrend1= ELTENIASuperTrend(Typical, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// Weighted is (High + Low + 2 × Close) / 4. For example, High 101, Low 99 and
				// Close 100 give 100.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA  && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.SMA &&  SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.ATR, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// Adaptive on Weighted, the last group.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.SMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.SMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.WMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.WMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VWMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VWMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TEMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TEMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.HMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.HMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.EMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.EMA, Dchannel, Arrows, PaintBars, false);
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.VMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.VMA, Dchannel, Arrows, PaintBars, false);
				// The conditions exclude each other, so the order of the 112 tests does not
				// matter. Whichever single test passes leaves its instance in ELTENIASuperTrend1.
				if (SuperTrend_Type_ATR == WvTWSTLorraVel_ATR_Type.Adaptive && SuperTrend_Type == WvTWSTLorraVel_Trend_Type.TMA && Input_Data_Type == WvSuperTrend_Type_Input_Data.Weighted)
					ELTENIASuperTrend1= ELTENIASuperTrend(Weighted, WTWSTSuperTrendMode.Adaptive, WTWSTMovingAverageType.TMA, Dchannel, Arrows, PaintBars, false);
				
				// Plot 0 gets the rising colour and plot 1 the falling colour.
				if(PaintBars)
				{
					// Bar colours and line colours come from the same _3 pair, so the bars the
					// SuperTrend paints match its line.
					ELTENIASuperTrend1.BarColorUp = PanelColorRising_3;
					ELTENIASuperTrend1.Plots[0].Brush = PanelColorRising_3;
					ELTENIASuperTrend1.Plots[1].Brush = PanelColorFalling_3;
					ELTENIASuperTrend1.BarColorDown = PanelColorFalling_3;
				}
				// With Candle_Outline off, Outline_Color keeps whatever the indicator set for
				// itself. Only the on case overrides it, with Candleoutline_3.
				if(Candle_Outline)
				{
					ELTENIASuperTrend1.Outline_Color=Candleoutline_3;
				}
				// Three display modes pick which trend indicator is drawn: SuperTrend here,
				// DChannelTWST1 for Dchannel, and WIBXindicator1 for
				// Normal_Donchian_Channel_Indicator. All three instances are built whatever the
				// mode, and only the drawing depends on it.
				if(Indicator_Mode == WvDonchianTrendMode_Indicator_Mode.SuperTrend) 
				{
					// This list holds No_Trade, No_Exit and a set of D-channel entry and exit
					// combinations. The identical list decides whether WIBXindicator1 is drawn in
					// its mode. The Dchannel mode's list also takes the three Dchannl VWAP
					// combinations and Dchannl_Plus_TrendLine_Plus_Breakout.
					if( WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.No_Trade
					|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.No_Exit
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Breakout
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Breakout
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_StpMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_StpMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_CCI
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_CCI
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_CCI
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_CCI
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_CCI
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_CCI
					)
					AddChartIndicator (ELTENIASuperTrend1);
				}	
				// This is built on every run and drawn only when a breakout rule is selected. Plot
				// 0 is green and plot 1 red.
				ELTENIASwinger1 = ELTENIASwinger(Close, Swinger);
				ELTENIASwinger1.Plots[0].Brush = Brushes.Green;
				ELTENIASwinger1.Plots[1].Brush = Brushes.Red;
				
				// Breakout_Alone, Breakout_Plus_VWAP and the three Dchannl breakout combinations
				// draw it, on either the entry side or the exit side.
				if( WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Breakout_Alone
				|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Breakout_Alone
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Breakout
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Breakout
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Breakout
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Breakout
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Breakout_Plus_VWAP
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Breakout_Plus_VWAP
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
				)
				AddChartIndicator (ELTENIASwinger1);
				
				// This VWAP always uses the full session with fixed "09:30" and "17:00" strings,
				// so Start_VWAP and End_VWAP never move it. Unlike ELTENIA2VWAP1, it is assigned
				// on every run.
				VWAPTargetsELTENIA1 = VWAPTargetsELTENIA(Close, WSTamaSessionTypeVWAPD.Full_Session, WSTamaBandTypeVWAPD.Standard_Deviation, WSTamaTimeZonesVWAPD.Chart_Time, "09:30", "17:00", 5, 1.5, 2, 1, 2, 3);
				VWAPTargetsELTENIA1.Plots[0].Brush = Brushes.Gray;
				VWAPTargetsELTENIA1.Plots[1].Brush = Brushes.Navy;
				VWAPTargetsELTENIA1.Plots[2].Brush = Brushes.Navy;
				// Plots 3 and 4 are made transparent, leaving plots 0, 1, 2, 5 and 6 visible.
				VWAPTargetsELTENIA1.Plots[3].Brush = Brushes.Transparent;
				VWAPTargetsELTENIA1.Plots[4].Brush = Brushes.Transparent;
				VWAPTargetsELTENIA1.Plots[5].Brush = Brushes.Navy;
				VWAPTargetsELTENIA1.Plots[6].Brush = Brushes.Navy;
				// Drawing needs both the VWAP_PrftTrgt switch and a VWAP target level chosen in at
				// least one of the four slots. Either one alone leaves the instance built but
				// hidden.
				if(VWAP_PrftTrgt)
				{
					// Level 1 or level 2 in any ProfT_N_Currency slot qualifies. No
					// SetProfitTarget call below handles these two types, so this method only
					// draws them.
					if( ProfT_1_Currency == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_1
					|| ProfT_2_Currency == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_1
					|| ProfT_3_Currency == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_1
					|| ProfT_4_Currency == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_1
					|| ProfT_1_Currency == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_2
					|| ProfT_2_Currency == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_2
					|| ProfT_3_Currency == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_2
					|| ProfT_4_Currency == BelviNoLorraVel_ProfTrgt_Type.VWAP_PrftTrgt_level_2
					)
					AddChartIndicator(VWAPTargetsELTENIA1);
				}
				
				// ELTENIA2VWAP1 is only created when a VWAP entry or exit rule or a VWAP trailing
				// stop is selected. Code that reads it has to be limited to those same settings.
				if( WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.VWAP_Alone
				|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.VWAP_Alone
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_VWAP
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_VWAP
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_VWAP
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_VWAP
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_VWAP
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_VWAP
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Breakout_Plus_VWAP
				|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Breakout_Plus_VWAP
				|| pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.VWAP_Trailing_Stop
				|| bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.VWAP_Trailing_Stop
				|| cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.VWAP_Trailing_Stop
				|| eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.VWAP_Trailing_Stop
				)
			
				{
					// In Use_Trading_Sessions mode each enabled session overwrites ELTENIA2VWAP1.
					// Only the last enabled session's VWAP stays in the field, but every one of
					// them is added to the chart.
					if(VWAP == ELTENIA_VWAP.Full_Session)
					{ 	
						// Full_Session passes the same fixed "09:30" and "17:00" as the target
						// VWAP, with the user's VWAP_1, VWAP_2 and VWAP_3 values.
						ELTENIA2VWAP1 = ELTENIA2VWAP(Close, WSTamaSessionTypeVWAPD.Full_Session, WSTamaBandTypeVWAPD.Standard_Deviation, WSTamaTimeZonesVWAPD.Chart_Time, "09:30", "17:00", VWAP_1, VWAP_2, VWAP_3, 1, 2, 3);
						ELTENIA2VWAP1.Plots[0].Brush = Brushes.Gray;
						ELTENIA2VWAP1.Plots[1].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[2].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[3].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[4].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[5].Brush = Brushes.Blue;
						ELTENIA2VWAP1.Plots[6].Brush = Brushes.Blue;	
					AddChartIndicator (ELTENIA2VWAP1);}
				// Custom_Hours formats each time of day as hh:mm:ss. With the defaults the window
				// is "09:30:00" to "17:00:00".
				if(VWAP == ELTENIA_VWAP.Custom_Hours)
				{
					ELTENIA2VWAP1 = ELTENIA2VWAP(Close, WSTamaSessionTypeVWAPD.Custom_Hours, WSTamaBandTypeVWAPD.Standard_Deviation, WSTamaTimeZonesVWAPD.Chart_Time, Convert.ToString(Start_VWAP.TimeOfDay), Convert.ToString(End_VWAP.TimeOfDay), VWAP_1, VWAP_2, VWAP_3, 1, 2, 3);
						ELTENIA2VWAP1.Plots[0].Brush = Brushes.Gray;
						ELTENIA2VWAP1.Plots[1].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[2].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[3].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[4].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[5].Brush = Brushes.Blue;
						ELTENIA2VWAP1.Plots[6].Brush = Brushes.Blue;	
					AddChartIndicator (ELTENIA2VWAP1);
				}
				// With the defaults, session 1 gives "09:40:00" to "11:40:00". Each session's VWAP
				// uses the same plot colours as Full_Session, so the lines look alike.
				if(VWAP == ELTENIA_VWAP.Use_Trading_Sessions && UseSession1)
				{
					ELTENIA2VWAP1 = ELTENIA2VWAP(Close, WSTamaSessionTypeVWAPD.Custom_Hours, WSTamaBandTypeVWAPD.Standard_Deviation, WSTamaTimeZonesVWAPD.Chart_Time, Convert.ToString(Session1Start.TimeOfDay), Convert.ToString(Session1End.TimeOfDay), VWAP_1, VWAP_2, VWAP_3, 1, 2, 3);
						ELTENIA2VWAP1.Plots[0].Brush = Brushes.Gray;
						ELTENIA2VWAP1.Plots[1].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[2].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[3].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[4].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[5].Brush = Brushes.Blue;
						ELTENIA2VWAP1.Plots[6].Brush = Brushes.Blue;	
					AddChartIndicator (ELTENIA2VWAP1);
				}
				// With the defaults, sessions 1 and 2 are both on. Two VWAPs are drawn, and the
				// field ends up holding session 2's, "14:00:00" to "16:00:00".
				if(VWAP == ELTENIA_VWAP.Use_Trading_Sessions &&UseSession2)
				{
					ELTENIA2VWAP1 = ELTENIA2VWAP(Close, WSTamaSessionTypeVWAPD.Custom_Hours, WSTamaBandTypeVWAPD.Standard_Deviation, WSTamaTimeZonesVWAPD.Chart_Time, Convert.ToString(Session2Start.TimeOfDay), Convert.ToString(Session2End.TimeOfDay), VWAP_1, VWAP_2, VWAP_3, 1, 2, 3);
						ELTENIA2VWAP1.Plots[0].Brush = Brushes.Gray;
						ELTENIA2VWAP1.Plots[1].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[2].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[3].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[4].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[5].Brush = Brushes.Blue;
						ELTENIA2VWAP1.Plots[6].Brush = Brushes.Blue;	
					AddChartIndicator (ELTENIA2VWAP1);
				}
				// Session 3 defaults to "00:00:00" for both start and end when switched on.
				if(VWAP == ELTENIA_VWAP.Use_Trading_Sessions && UseSession3)
				{
					ELTENIA2VWAP1 = ELTENIA2VWAP(Close, WSTamaSessionTypeVWAPD.Custom_Hours, WSTamaBandTypeVWAPD.Standard_Deviation, WSTamaTimeZonesVWAPD.Chart_Time, Convert.ToString(Session3Start.TimeOfDay), Convert.ToString(Session3End.TimeOfDay), VWAP_1, VWAP_2, VWAP_3, 1, 2, 3);
						ELTENIA2VWAP1.Plots[0].Brush = Brushes.Gray;
						ELTENIA2VWAP1.Plots[1].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[2].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[3].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[4].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[5].Brush = Brushes.Blue;
						ELTENIA2VWAP1.Plots[6].Brush = Brushes.Blue;	
					AddChartIndicator (ELTENIA2VWAP1);
				}
				// Session 4 follows the same pattern, with its own start and end.
				if(VWAP == ELTENIA_VWAP.Use_Trading_Sessions && UseSession4)
				{
					ELTENIA2VWAP1 = ELTENIA2VWAP(Close, WSTamaSessionTypeVWAPD.Custom_Hours, WSTamaBandTypeVWAPD.Standard_Deviation, WSTamaTimeZonesVWAPD.Chart_Time, Convert.ToString(Session4Start.TimeOfDay), Convert.ToString(Session4End.TimeOfDay), VWAP_1, VWAP_2, VWAP_3, 1, 2, 3);
						ELTENIA2VWAP1.Plots[0].Brush = Brushes.Gray;
						ELTENIA2VWAP1.Plots[1].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[2].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[3].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[4].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[5].Brush = Brushes.Blue;
						ELTENIA2VWAP1.Plots[6].Brush = Brushes.Blue;	
					AddChartIndicator (ELTENIA2VWAP1);
				}
				// Session 5 follows the same pattern.
				if(VWAP == ELTENIA_VWAP.Use_Trading_Sessions && UseSession5)
				{
					ELTENIA2VWAP1 = ELTENIA2VWAP(Close, WSTamaSessionTypeVWAPD.Custom_Hours, WSTamaBandTypeVWAPD.Standard_Deviation, WSTamaTimeZonesVWAPD.Chart_Time, Convert.ToString(Session5Start.TimeOfDay), Convert.ToString(Session5End.TimeOfDay), VWAP_1, VWAP_2, VWAP_3, 1, 2, 3);
						ELTENIA2VWAP1.Plots[0].Brush = Brushes.Gray;
						ELTENIA2VWAP1.Plots[1].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[2].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[3].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[4].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[5].Brush = Brushes.Blue;
						ELTENIA2VWAP1.Plots[6].Brush = Brushes.Blue;	
					AddChartIndicator (ELTENIA2VWAP1);
				}
				// Session 6 is tested last. When it is on, its VWAP is the one the field keeps,
				// whatever other sessions are also on.
				if(VWAP == ELTENIA_VWAP.Use_Trading_Sessions && UseSession6)
				{
					ELTENIA2VWAP1 = ELTENIA2VWAP(Close, WSTamaSessionTypeVWAPD.Custom_Hours, WSTamaBandTypeVWAPD.Standard_Deviation, WSTamaTimeZonesVWAPD.Chart_Time, Convert.ToString(Session6Start.TimeOfDay), Convert.ToString(Session6End.TimeOfDay), VWAP_1, VWAP_2, VWAP_3, 1, 2, 3);
						ELTENIA2VWAP1.Plots[0].Brush = Brushes.Gray;
						ELTENIA2VWAP1.Plots[1].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[2].Brush = Brushes.Red;
						ELTENIA2VWAP1.Plots[3].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[4].Brush = Brushes.Yellow;
						ELTENIA2VWAP1.Plots[5].Brush = Brushes.Blue;
						ELTENIA2VWAP1.Plots[6].Brush = Brushes.Blue;	
					AddChartIndicator (ELTENIA2VWAP1);
				}
				}
				
				// This is built only when PriortDayFibbc is on; otherwise this method never
				// assigns ELTENIAPriortDayFibbc1. Code that reads the field has to check the same
				// switch.
				if(PriortDayFibbc)
				{
			ELTENIAPriortDayFibbc1 = ELTENIAPriortDayFibbc(Close , WTWSTSessionTypeFPD.Trading_Hours , WTWSTCalcModeFPD.Intraday_Data , 23.6 , 38.2 , 50 , 61.8 , 78.6 , 138.2 , 161.8 , 200 , 261.8 , 300 );
			ELTENIAPriortDayFibbc1.Plots[0].Brush = Brushes.LightGreen;
			ELTENIAPriortDayFibbc1.Plots[1].Brush = Brushes.Green;
			ELTENIAPriortDayFibbc1.Plots[2].Brush = Brushes.Brown;
			ELTENIAPriortDayFibbc1.Plots[3].Brush = Brushes.Yellow;
			ELTENIAPriortDayFibbc1.Plots[4].Brush = Brushes.Brown;
			ELTENIAPriortDayFibbc1.Plots[5].Brush = Brushes.DarkRed;
			ELTENIAPriortDayFibbc1.Plots[6].Brush = Brushes.DarkBlue;
			ELTENIAPriortDayFibbc1.Plots[7].Brush = Brushes.Gold;
			ELTENIAPriortDayFibbc1.Plots[8].Brush = Brushes.Blue;
			// Plots 9 to 18 are made transparent, so only plots 0 to 8 show.
			ELTENIAPriortDayFibbc1.Plots[9].Brush = Brushes.Transparent;
			ELTENIAPriortDayFibbc1.Plots[10].Brush = Brushes.Transparent;
			ELTENIAPriortDayFibbc1.Plots[11].Brush = Brushes.Transparent;
			ELTENIAPriortDayFibbc1.Plots[12].Brush = Brushes.Transparent;
			ELTENIAPriortDayFibbc1.Plots[13].Brush = Brushes.Transparent;
			ELTENIAPriortDayFibbc1.Plots[14].Brush = Brushes.Transparent;
			ELTENIAPriortDayFibbc1.Plots[15].Brush = Brushes.Transparent;
			ELTENIAPriortDayFibbc1.Plots[16].Brush = Brushes.Transparent;
			ELTENIAPriortDayFibbc1.Plots[17].Brush = Brushes.Transparent;
			ELTENIAPriortDayFibbc1.Plots[18].Brush = Brushes.Transparent;
			AddChartIndicator (ELTENIAPriortDayFibbc1);
			}	
				
				// This is built only when CurrentDayFibbc is on, with each of its eleven plots
				// coloured in turn. Otherwise ELTENIACurrentDayFibbc1 stays unassigned.
				if(CurrentDayFibbc)
				{
					ELTENIACurrentDayFibbc1 = ELTENIACurrentDayFibbc (Close , WTWSTCalcModeFCD.Intraday_Data ,11.4, 23.6, 38.2 , 50 , 61.8, 76.4,  88.8);
					ELTENIACurrentDayFibbc1.Plots[0].Brush = Brushes.Yellow;
					ELTENIACurrentDayFibbc1.Plots[1].Brush = Brushes.Yellow;
					ELTENIACurrentDayFibbc1.Plots[2].Brush = Brushes.Green;
					ELTENIACurrentDayFibbc1.Plots[3].Brush = Brushes.Red;
					ELTENIACurrentDayFibbc1.Plots[4].Brush = Brushes.Blue;
					ELTENIACurrentDayFibbc1.Plots[5].Brush = Brushes.LightPink;
					ELTENIACurrentDayFibbc1.Plots[6].Brush = Brushes.Gold;
					ELTENIACurrentDayFibbc1.Plots[7].Brush = Brushes.Yellow;
					ELTENIACurrentDayFibbc1.Plots[8].Brush = Brushes.LightGreen;
					ELTENIACurrentDayFibbc1.Plots[9].Brush = Brushes.Brown;
					ELTENIACurrentDayFibbc1.Plots[10].Brush = Brushes.Red;
					AddChartIndicator (ELTENIACurrentDayFibbc1);
				}		

				// 30000 ms makes TimerEventProcessor fire every 30 seconds. A System.Timers.Timer
				// raises Elapsed on a thread-pool thread, not the strategy's thread, so any field
				// the handler shares with bar or order code is reached from two threads.
				myTimer	= new Timer(30000);	
				myTimer.Elapsed			+= new ElapsedEventHandler(TimerEventProcessor);
				// Enabling starts the count at once, with or without a chart. Terminated is the
				// only branch here that stops it.
				myTimer.Enabled			= true;
				

				// This is drawn only when some slot's stop type is StepMA_Trailing_Stop. Plot 0 is
				// red and plot 1 is hidden.
				ELTENIAStepMAStops1 = ELTENIAStepMAStops(Close, 10, StpVALUE, StpLEVEL, STWST_MAAverageType2.WMA, stepMAKv, 0, true, 2);
				ELTENIAStepMAStops1.Plots[0].Brush = Brushes.Red;
				ELTENIAStepMAStops1.Plots[1].Brush = Brushes.Transparent;
				if( pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StepMA_Trailing_Stop
				|| bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StepMA_Trailing_Stop
				|| cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StepMA_Trailing_Stop
				|| eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StepMA_Trailing_Stop
				)
				AddChartIndicator (ELTENIAStepMAStops1);
			
	

				// These two take Fast and Slow, with a fixed 2 where the stop lines take StpLEVEL.
				// Neither is added to the chart here.
				ELTENIAStepMAStops3 = ELTENIAStepMAStops(Close, 10, Fast, 2, STWST_MAAverageType2.WMA, stepMAKv, 0, false, 2);
				StepMaV73Beltazo3 = StepMaV73Beltazo(Close, 10, Slow, 2, ELTENIA_MAAverageType2.WMA, stepMAKv, 0, false, 2);
				// All three of ELTENIAStepMAStops3's trend colours are cyan, so its line keeps one
				// colour whatever the direction.
				ELTENIAStepMAStops3.ColorIsRising = Brushes.Cyan;
				ELTENIAStepMAStops3.ColorIsFalling = Brushes.Cyan;
				ELTENIAStepMAStops3.ColorNeutral = Brushes.Cyan;
				StepMaV73Beltazo3.Plots[0].Brush = Brushes.Yellow;
				StepMaV73Beltazo3.Plots[1].Brush = Brushes.Transparent;

			
				// This takes the same StpVALUE and StpLEVEL as ELTENIAStepMAStops1, but through
				// StepMaV73Beltazo and its own average-type enum. Plot 0 is yellow and plot 1 is
				// hidden.
				StepMaV73Beltazo1 = StepMaV73Beltazo(Close, 10, StpVALUE, StpLEVEL, ELTENIA_MAAverageType2.WMA, stepMAKv, 0, true, 2);
				StepMaV73Beltazo1.Plots[0].Brush = Brushes.Yellow;
				StepMaV73Beltazo1.Plots[1].Brush = Brushes.Transparent;
				// It is drawn for the StpMA entry and exit combinations and the
				// StpMA_Blue_Red_Line and StpMA_Alone_Yellow choices. A StepMA trailing stop alone
				// does not draw it.
				if( WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_StpMA
				|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_StpMA
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
				|| WExit== WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.StpMA_Alone_Yellow
				|| WExit== WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.StpMA_Blue_Red_Line
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.StpMA_Blue_Red_Line
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_VWAP
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_VWAP
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume
				)
				AddChartIndicator (StepMaV73Beltazo1);
				// Blue and red go in as arguments and plot 0 is orange. It is drawn for the EMA
				// entry and exit rules, and for an EMA_Trailing_Stop in any slot.
				WSTemaSlopCOLOR1 = WSTemaSlopCOLOR(Close, EMASloop, true, Brushes.Blue, Brushes.Red);
				WSTemaSlopCOLOR1.Plots[0].Brush = Brushes.Orange;
				if(WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
				|| WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.EMA_Alone
				|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.EMA_Alone 
				|| pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.EMA_Trailing_Stop
				|| bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.EMA_Trailing_Stop
				|| cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.EMA_Trailing_Stop
				|| eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.EMA_Trailing_Stop
				)
				AddChartIndicator (WSTemaSlopCOLOR1);
				// ELTENIATrendLine takes trender, which defaults to 5. It is drawn for
				// TrendLine_Alone and for each combination whose name includes TrendLine.
				ELTENIATrendLine1 = ELTENIATrendLine (Close , trender, 2,50 , false);
				if( WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine
				|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.TrendLine_Alone
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.TrendLine_Alone
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_CCI
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_CCI
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Breakout
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Breakout
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_VWAP
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_VWAP
				)
				AddChartIndicator (ELTENIATrendLine1);
			
				// The range window comes from StartRange and EndRange, formatted as hh:mm:ss, on
				// the Median series. The pre-session window is fixed at "17:00" to "08:30". Only
				// plots 1 to 3 are visible.
				ELTENIAOpenRange1 = ELTENIAOpenRange(Median , WTWSTTimeZonesOR.Chart_Time , Convert.ToString(StartRange.TimeOfDay) , Convert.ToString(EndRange.TimeOfDay) ,WTWSTPreSessionTypeOR.Full_Period, WTWSTTimeZonesOR.Chart_Time, "17:00" ,"08:30" );
				ELTENIAOpenRange1.Plots[0].Brush = Brushes.Transparent;
				ELTENIAOpenRange1.Plots[1].Brush = Brushes.Blue;
				ELTENIAOpenRange1.Plots[2].Brush = Brushes.Red;
				ELTENIAOpenRange1.Plots[3].Brush = Brushes.Black;
				ELTENIAOpenRange1.Plots[4].Brush = Brushes.Transparent;
				ELTENIAOpenRange1.Plots[5].Brush = Brushes.Transparent;
				ELTENIAOpenRange1.Plots[6].Brush = Brushes.Transparent;
				// OpenRange_Alone and each combination whose name includes OpenRange draw it, on
				// either side.
				if( WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange
				|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.OpenRange_Alone
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.OpenRange_Alone
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
				|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_CCI
				|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_CCI
				)
				AddChartIndicator (ELTENIAOpenRange1);
				
				// The session's peak-volume price, for the Volume entry and exit rules.
				ELTENIAVolume1 = ELTENIAVolume(Close);
				
				// GetCCI() returns what SetCCI stored in SetDefaults. Drawing depends only on
				// Add_CCI_ON_CHART and on no entry or exit rule.
				TWSTccI21 = TWSTccI2(Close ,GetCCI());
				TWSTccI21.Plots[0].Brush = Brushes.Red;
				if(Add_CCI_ON_CHART)
				AddChartIndicator (TWSTccI21);
				
				// This selection follows the SuperTrend pattern with four trend modes and eight
				// inputs. The colour assignments after the groups dereference DChannelTWST1 with
				// no null check, so all thirty-two pairs need a test.
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.@Close)
					DChannelTWST1 = DChannelTWST(Close, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Fast,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.@Close)
					DChannelTWST1 = DChannelTWST(Close, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Slow,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.@Close)
					DChannelTWST1 = DChannelTWST(Close, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Default,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.@Close)
					DChannelTWST1 = DChannelTWST(Close, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Composite,1,1);
				
				// The Open group passes Open as the series and TDmamaDonchianInput.Open as the
				// input option.
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Open)
					DChannelTWST1 = DChannelTWST(Open, TDmamaDonchianInput.Open,Dchannel,TDmamaDonchianTrendMode.Fast,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Open)
					DChannelTWST1 = DChannelTWST(Open, TDmamaDonchianInput.Open,Dchannel,TDmamaDonchianTrendMode.Slow,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Open)
					DChannelTWST1 = DChannelTWST(Open, TDmamaDonchianInput.Open,Dchannel,TDmamaDonchianTrendMode.Default,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Open)
					DChannelTWST1 = DChannelTWST(Open, TDmamaDonchianInput.Open,Dchannel,TDmamaDonchianTrendMode.Composite,1,1);
				
				// The High group hands the bar High series to the channel, one test per trend
				// mode.
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.High)
					DChannelTWST1 = DChannelTWST(High, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Fast,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.High)
					DChannelTWST1 = DChannelTWST(High, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Slow,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.High)
					DChannelTWST1 = DChannelTWST(High, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Default,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.High)
					DChannelTWST1 = DChannelTWST(High, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Composite,1,1);
				
				// The Low group hands the bar Low series to the channel in the same four modes.
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Low)
					DChannelTWST1 = DChannelTWST(Low, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Fast,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Low)
					DChannelTWST1 = DChannelTWST(Low, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Slow,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Low)
					DChannelTWST1 = DChannelTWST(Low, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Default,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Low)
					DChannelTWST1 = DChannelTWST(Low, TDmamaDonchianInput.Close,Dchannel,TDmamaDonchianTrendMode.Composite,1,1);
				
				// Median pairs the Median series with TDmamaDonchianInput.Median.
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Median)
					DChannelTWST1 = DChannelTWST(Median, TDmamaDonchianInput.Median,Dchannel,TDmamaDonchianTrendMode.Fast,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Median)
					DChannelTWST1 = DChannelTWST(Median, TDmamaDonchianInput.Median,Dchannel,TDmamaDonchianTrendMode.Slow,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Median)
					DChannelTWST1 = DChannelTWST(Median, TDmamaDonchianInput.Median,Dchannel,TDmamaDonchianTrendMode.Default,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Median)
					DChannelTWST1 = DChannelTWST(Median, TDmamaDonchianInput.Median,Dchannel,TDmamaDonchianTrendMode.Composite,1,1);
				
				// Typical pairs the Typical series with TDmamaDonchianInput.Typical.
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Typical)
					DChannelTWST1 = DChannelTWST(Typical, TDmamaDonchianInput.Typical,Dchannel,TDmamaDonchianTrendMode.Fast,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Typical)
					DChannelTWST1 = DChannelTWST(Typical, TDmamaDonchianInput.Typical,Dchannel,TDmamaDonchianTrendMode.Slow,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Typical)
					DChannelTWST1 = DChannelTWST(Typical, TDmamaDonchianInput.Typical,Dchannel,TDmamaDonchianTrendMode.Default,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Typical)
					DChannelTWST1 = DChannelTWST(Typical, TDmamaDonchianInput.Typical,Dchannel,TDmamaDonchianTrendMode.Composite,1,1);
				
				
				// Weighted pairs the Weighted series with TDmamaDonchianInput.Weighted.
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Weighted)
					DChannelTWST1 = DChannelTWST(Weighted, TDmamaDonchianInput.Weighted,Dchannel,TDmamaDonchianTrendMode.Fast,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Weighted)
					DChannelTWST1 = DChannelTWST(Weighted, TDmamaDonchianInput.Weighted,Dchannel,TDmamaDonchianTrendMode.Slow,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Weighted)
					DChannelTWST1 = DChannelTWST(Weighted, TDmamaDonchianInput.Weighted,Dchannel,TDmamaDonchianTrendMode.Default,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.Weighted)
					DChannelTWST1 = DChannelTWST(Weighted, TDmamaDonchianInput.Weighted,Dchannel,TDmamaDonchianTrendMode.Composite,1,1);
				
				// The High_Low group passes the Close series together with the High_Low input
				// option.
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Fast && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.High_Low)
					DChannelTWST1 = DChannelTWST(Close, TDmamaDonchianInput.High_Low,Dchannel,TDmamaDonchianTrendMode.Fast,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Slow && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.High_Low)
					DChannelTWST1 = DChannelTWST(Close, TDmamaDonchianInput.High_Low,Dchannel,TDmamaDonchianTrendMode.Slow,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Default && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.High_Low)
					DChannelTWST1 = DChannelTWST(Close, TDmamaDonchianInput.High_Low,Dchannel,TDmamaDonchianTrendMode.Default,1,1);
				if( D_TrendMode_Tyoe == WvDonchianTrendMode_Tyoe.Composite && D_TrendMode_input_Tyoe == WvDonchianTrendMode_input_data_Tyoe.High_Low)
					DChannelTWST1 = DChannelTWST(Close, TDmamaDonchianInput.High_Low,Dchannel,TDmamaDonchianTrendMode.Composite,1,1);
				
				
				
				
				
				// Each trend state takes one colour for both its Up and Down brushes. Rising is
				// PanelColorRising_3, neutral is Nutral_3 and falling is PanelColorFalling_3.
				DChannelTWST1.UpBrushUp = PanelColorRising_3;
				DChannelTWST1.UpBrushDown = PanelColorRising_3;
				DChannelTWST1.NeutralBrushUp = Nutral_3;
				DChannelTWST1.NeutralBrushDown = Nutral_3;
				DChannelTWST1.DownBrushUp = PanelColorFalling_3;
				DChannelTWST1.DownBrushDown = PanelColorFalling_3;
				// Candle_Outline on gives every state the same Candleoutline_3 border.
				if(Candle_Outline)
				{
					DChannelTWST1.UpBrushOutline = Candleoutline_3;
					DChannelTWST1.DownBrushOutline = Candleoutline_3;
					DChannelTWST1.NeutralBrushOutline = Candleoutline_3;
				}
				// With the outline off, each border matches its own body colour, so candles show
				// no separate edge.
				if(!Candle_Outline)
				{
					DChannelTWST1.UpBrushOutline = PanelColorRising_3;
					DChannelTWST1.DownBrushOutline = PanelColorFalling_3;
					DChannelTWST1.NeutralBrushOutline = Nutral_3;
				}
				// Only the AddChartIndicator call is governed by this mode check. Neither if
				// braces the code that follows, so the WIBXindicator setup and every stop and
				// target call below run in every mode.
				if (Indicator_Mode == WvDonchianTrendMode_Indicator_Mode.Dchannel)
					if(WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.No_Trade 
					|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.No_Exit
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_CCI
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_CCI
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_StpMA 
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_StpMA 
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_VWAP
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_VWAP
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_VWAP
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_VWAP
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_VWAP
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_VWAP
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume 
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Breakout
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Breakout
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Breakout
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Breakout
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
					|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_CCI
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_CCI
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_CCI
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_CCI
					) 
					{AddChartIndicator (DChannelTWST1);}
					
					
					
					// WIBXindicator receives Dchannel for all three of its numeric arguments. It
					// is built in every mode.
					WIBXindicator1 = WIBXindicator(Close,Dchannel,Dchannel,Dchannel,false);
					// Conditions 1 and 2 take the rising colour, 3 and 4 the neutral colour, and 5
					// and 6 the falling colour.
					WIBXindicator1.BarCondition1 = PanelColorRising_3;
					WIBXindicator1.BarCondition2 = PanelColorRising_3;
					WIBXindicator1.BarCondition3 = Nutral_3;
					WIBXindicator1.BarCondition4 = Nutral_3;
					WIBXindicator1.BarCondition5 = PanelColorFalling_3;
					WIBXindicator1.BarCondition6 = PanelColorFalling_3;
					// With the outline off, each outline condition matches the body colour of the
					// same condition number.
					if( Candle_Outline != true)
					{
						WIBXindicator1.CandleOutlineCondition1 = PanelColorRising_3;
						WIBXindicator1.CandleOutlineCondition2 = PanelColorRising_3;
						WIBXindicator1.CandleOutlineCondition3 = Nutral_3;
						WIBXindicator1.CandleOutlineCondition4 = Nutral_3;
						WIBXindicator1.CandleOutlineCondition5 = PanelColorFalling_3;
						WIBXindicator1.CandleOutlineCondition6 = PanelColorFalling_3;
					}
					// With the outline on, all six outline conditions share Candleoutline_3.
					if( Candle_Outline == true)
					{
						WIBXindicator1.CandleOutlineCondition1 = Candleoutline_3;
						WIBXindicator1.CandleOutlineCondition2 = Candleoutline_3;
						WIBXindicator1.CandleOutlineCondition3 = Candleoutline_3;
						WIBXindicator1.CandleOutlineCondition4 = Candleoutline_3;
						WIBXindicator1.CandleOutlineCondition5 = Candleoutline_3;
						WIBXindicator1.CandleOutlineCondition6 = Candleoutline_3;
					}
					// As with the Dchannel mode, only the AddChartIndicator line depends on this
					// check. The stop and target setup after it always runs, once per DataLoaded.
					if (Indicator_Mode == WvDonchianTrendMode_Indicator_Mode.Normal_Donchian_Channel_Indicator)
					if( WEntry == WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.No_Trade
					|| WExit == WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.No_Exit
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Breakout
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Breakout
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Breakout
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_StpMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_StpMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_StpMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_StpMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_Volume
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_CCI
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_CCI
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_TrendLine
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_EMA_Plus_OpenRange
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_CCI
					|| WEntry== WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_CCI
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_TrendLine_Plus_CCI
					|| WExit ==WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannel_Plus_OpenRange_Plus_CCI
					) 
					AddChartIndicator (WIBXindicator1);
					// Stops and targets are registered here once, before any bar is processed.
					// Each call binds to an entry signal name, so its order appears only when an
					// entry with that name fills. Slot 1's percent trail covers its four long and
					// four short names.
					if( pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Percent)
					{
						// Each guard covers only the single call after it, because an if without
						// braces takes one statement. That is why the same check repeats before
						// every call.
						if( pEntry_1_Qty > 0)
						SetTrailStop("LE1", CalculationMode.Percent, pStopLoss_Ticks/100, true);
						if( pEntry_1_Qty > 0)
						SetTrailStop("TLE1", CalculationMode.Percent, pStopLoss_Ticks/100, true);
						if( pEntry_1_Qty > 0)
						SetTrailStop("LM_E1", CalculationMode.Percent, pStopLoss_Ticks/100, true);
						if( pEntry_1_Qty > 0)
						SetTrailStop("LE1H", CalculationMode.Percent, pStopLoss_Ticks/100, true);
						if( pEntry_1_Qty > 0)
						SetTrailStop("SE1", CalculationMode.Percent, pStopLoss_Ticks/100, true);
						if( pEntry_1_Qty > 0)
						SetTrailStop("TSE1", CalculationMode.Percent, pStopLoss_Ticks/100, true);
						if( pEntry_1_Qty > 0)
						SetTrailStop("SM_E1", CalculationMode.Percent, pStopLoss_Ticks/100, true);
						if( pEntry_1_Qty > 0)
						SetTrailStop("SE1H", CalculationMode.Percent, pStopLoss_Ticks/100, true);
						
					}
					// Slot 2's percent trail takes bStopLoss_Ticks divided by 100 and applies it
					// to all eight slot 2 names when pEntry_2_Qty is above 0.
					if( bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Percent)
					{
						if( pEntry_2_Qty > 0)
						SetTrailStop("LE2", CalculationMode.Percent, bStopLoss_Ticks/100, true);	
						if( pEntry_2_Qty > 0)
						SetTrailStop("TLE2", CalculationMode.Percent, bStopLoss_Ticks/100, true);	
						if( pEntry_2_Qty > 0)
						SetTrailStop("LM_E2", CalculationMode.Percent, bStopLoss_Ticks/100, true);	
						if( pEntry_2_Qty > 0)
						SetTrailStop("LE2H", CalculationMode.Percent, bStopLoss_Ticks/100, true);	
						if( pEntry_2_Qty > 0)
						SetTrailStop("SE2", CalculationMode.Percent, bStopLoss_Ticks/100, true);
						if( pEntry_2_Qty > 0)
						SetTrailStop("TSE2", CalculationMode.Percent, bStopLoss_Ticks/100, true);
						if( pEntry_2_Qty > 0)
						SetTrailStop("SM_E2", CalculationMode.Percent, bStopLoss_Ticks/100, true);
						if( pEntry_2_Qty > 0)
						SetTrailStop("SE2H", CalculationMode.Percent, bStopLoss_Ticks/100, true);	
						
					}
					// Slot 3 follows the same pattern with cStopLoss_Ticks and pEntry_3_Qty.
					if( cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Percent)
					{
						if( pEntry_3_Qty > 0)
						SetTrailStop("LE3", CalculationMode.Percent, cStopLoss_Ticks/100, true);	
						if( pEntry_3_Qty > 0)
						SetTrailStop("TLE3", CalculationMode.Percent, cStopLoss_Ticks/100, true);	
						if( pEntry_3_Qty > 0)
						SetTrailStop("LM_E3", CalculationMode.Percent, cStopLoss_Ticks/100, true);	
						if( pEntry_3_Qty > 0)
						SetTrailStop("LE3H", CalculationMode.Percent, cStopLoss_Ticks/100, true);	
						if( pEntry_3_Qty > 0)
						SetTrailStop("SE3", CalculationMode.Percent, cStopLoss_Ticks/100, true);
						if( pEntry_3_Qty > 0)
						SetTrailStop("TSE3", CalculationMode.Percent, cStopLoss_Ticks/100, true);
						if( pEntry_3_Qty > 0)
						SetTrailStop("SM_E3", CalculationMode.Percent, cStopLoss_Ticks/100, true);
						if( pEntry_3_Qty > 0)
						SetTrailStop("SE3H", CalculationMode.Percent, cStopLoss_Ticks/100, true);	
						
					}
					// Slot 4 follows the same pattern with eStopLoss_Ticks and pEntry_4_Qty.
					if( eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Percent)
					{
						if( pEntry_4_Qty > 0)
						SetTrailStop("LE4", CalculationMode.Percent, eStopLoss_Ticks/100, true);	
						if( pEntry_4_Qty > 0)
						SetTrailStop("TLE4", CalculationMode.Percent, eStopLoss_Ticks/100, true);	
						if( pEntry_4_Qty > 0)
						SetTrailStop("LM_E4", CalculationMode.Percent, eStopLoss_Ticks/100, true);	
						if( pEntry_4_Qty > 0)
						SetTrailStop("LE4H", CalculationMode.Percent, eStopLoss_Ticks/100, true);	
						if( pEntry_4_Qty > 0)
						SetTrailStop("SE4", CalculationMode.Percent, eStopLoss_Ticks/100, true);	
						if( pEntry_4_Qty > 0)
						SetTrailStop("TSE4", CalculationMode.Percent, eStopLoss_Ticks/100, true);	
						if( pEntry_4_Qty > 0)
						SetTrailStop("SM_E4", CalculationMode.Percent, eStopLoss_Ticks/100, true);	
						if( pEntry_4_Qty > 0)
						SetTrailStop("SE4H", CalculationMode.Percent, eStopLoss_Ticks/100, true);	
						
					}
					
			
					// These are the long names of slot 1. With the Ticks type and the default 20,
					// LE1, TLE1, LM_E1 and LE1H each get a target 20 ticks beyond their fill.
					if (ProfT_1_Currency == BelviNoLorraVel_ProfTrgt_Type.Ticks)
				{
					// A value of 1 or less sets no target, so these names then exit only by stop
					// or by other code.
					if(pProfTrgt_1_Ticks > 1)
					{ 
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("LE1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("TLE1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("LM_E1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("LE1H", CalculationMode.Ticks, pProfTrgt_1_Ticks);
					}
					
				}
					// The Currency type reads the same number as an amount of money, so a default
					// of 20 means a target at 20 of profit rather than 20 ticks.
					if (ProfT_1_Currency == BelviNoLorraVel_ProfTrgt_Type.Currency)
					{
					if(pProfTrgt_1_Ticks > 1)
					{
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("LE1", CalculationMode.Currency, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("TLE1", CalculationMode.Currency, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("LM_E1", CalculationMode.Currency, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("LE1H", CalculationMode.Currency, pProfTrgt_1_Ticks);
					}
					}
			
					// This is a fixed stop in ticks, with false as the simulated-stop flag. With
					// the default 20, a long filled at 100.00 on a 0.25-tick instrument gets a
					// stop at 95.00.
					if(pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
					{
						if( pStopLoss_Ticks > 1)
						{
							if( pEntry_1_Qty > 0 )
							SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("LE1H", CalculationMode.Ticks, pStopLoss_Ticks, false);
						}
					}
					
					// This is the trailing version of the same distance, with true as the
					// simulated-stop flag. A slot's stop type can hold only one value, so a slot
					// never gets both kinds here.
					if(pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Ticks)
					{
						if( pStopLoss_Ticks > 1)
						{
							if( pEntry_1_Qty > 0 )
							SetTrailStop("LE1", CalculationMode.Ticks, pStopLoss_Ticks, true);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, true);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, true);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("LE1H", CalculationMode.Ticks, pStopLoss_Ticks, true);
						}
						
					}
					
					// Slot 2 long targets. The default of 40 applies only when ProfT_2_Currency is
					// Ticks.
					if (ProfT_2_Currency == BelviNoLorraVel_ProfTrgt_Type.Ticks)
				{
					if(pProfTrgt_2_Ticks > 1)
					{
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("LE2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("TLE2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("LM_E2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("LE2H", CalculationMode.Ticks, pProfTrgt_2_Ticks);
					}
						
				}
					// The slot 2 Currency target reads pProfTrgt_2_Ticks as money.
					if (ProfT_2_Currency == BelviNoLorraVel_ProfTrgt_Type.Currency)
					{
					if(pProfTrgt_2_Ticks > 1)
					{
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("LE2", CalculationMode.Currency, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("TLE2", CalculationMode.Currency, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("LM_E2", CalculationMode.Currency, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("LE2H", CalculationMode.Currency, pProfTrgt_2_Ticks);
					}
					}
			
					// With the default TrailStop_Ticks for slot 2, this fixed-stop block is
					// skipped and the next block runs instead.
					if(bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
					{
						if(bStopLoss_Ticks > 1)
						{
							if( pEntry_2_Qty > 0 )
							SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("LE2H", CalculationMode.Ticks, bStopLoss_Ticks, false);
						}
					}
					
					// This is the default path for slot 2: a 30-tick trailing stop on LE2, TLE2,
					// LM_E2 and LE2H.
					if(bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Ticks)
					{
						if( bStopLoss_Ticks > 1)
						{
							if( pEntry_2_Qty > 0 )
							SetTrailStop("LE2", CalculationMode.Ticks, bStopLoss_Ticks, true);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, true);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, true);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("LE2H", CalculationMode.Ticks, bStopLoss_Ticks, true);
						}
						
					}
					
					// Slot 3 long targets, 60 by default.
					if (ProfT_3_Currency == BelviNoLorraVel_ProfTrgt_Type.Ticks)
				{
					if(pProfTrgt_3_Ticks > 1)
					{
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("LE3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("TLE3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("LM_E3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("LE3H", CalculationMode.Ticks, pProfTrgt_3_Ticks);
					}
				}
					// The slot 3 Currency target reads pProfTrgt_3_Ticks as money.
					if (ProfT_3_Currency == BelviNoLorraVel_ProfTrgt_Type.Currency)
					{
					if(pProfTrgt_3_Ticks > 1)
					{
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("LE3", CalculationMode.Currency, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("TLE3", CalculationMode.Currency, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("LM_E3", CalculationMode.Currency, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("LE3H", CalculationMode.Currency, pProfTrgt_3_Ticks);
					}
					}
			
					// This is the default path for slot 3: a fixed stop 40 ticks from the fill.
					if(cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
					{
						if(cStopLoss_Ticks > 1)
						{
							if( pEntry_3_Qty > 0 )
							SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("LE3H", CalculationMode.Ticks, cStopLoss_Ticks, false);
						}
					}
					
					// The slot 3 trailing stop in ticks, used only when cStopLoss_Type is
					// TrailStop_Ticks.
					if(cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Ticks)
					{
						if(cStopLoss_Ticks > 1)
						{
							if( pEntry_3_Qty > 0 )
							SetTrailStop("LE3", CalculationMode.Ticks, cStopLoss_Ticks, true);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, true);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, true);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("LE3H", CalculationMode.Ticks, cStopLoss_Ticks, true);
						}
						
					}
					
					// Slot 4 long targets, 60 by default.
					if (ProfT_4_Currency == BelviNoLorraVel_ProfTrgt_Type.Ticks)
				{
					if(pProfTrgt_4_Ticks > 1)
					{
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("LE4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("TLE4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("LM_E4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("LE4H", CalculationMode.Ticks, pProfTrgt_4_Ticks);
					}
				}
					// The slot 4 Currency target reads pProfTrgt_4_Ticks as money.
					if (ProfT_4_Currency == BelviNoLorraVel_ProfTrgt_Type.Currency)
					{
					if(pProfTrgt_4_Ticks > 1)
					{
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("LE4", CalculationMode.Currency, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("TLE4", CalculationMode.Currency, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("LM_E4", CalculationMode.Currency, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("LE4H", CalculationMode.Currency, pProfTrgt_4_Ticks);
					}
					}
			
					// This is the default path for slot 4: a fixed stop 50 ticks from the fill.
					if(eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
					{
						if(eStopLoss_Ticks > 1)
						{
							if( pEntry_4_Qty > 0 )
							SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("LE4H", CalculationMode.Ticks, eStopLoss_Ticks, false);
						}
					}
					
					// The slot 4 trailing stop in ticks, used only when eStopLoss_Type is
					// TrailStop_Ticks.
					if(eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Ticks)
					{
						if(eStopLoss_Ticks > 1)
						{
							if( pEntry_4_Qty > 0 )
							SetTrailStop("LE4", CalculationMode.Ticks, eStopLoss_Ticks, true);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, true);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, true);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("LE4H", CalculationMode.Ticks, eStopLoss_Ticks, true);	
						}			
					}
					
					// From here the same settings go to the short names SE, TSE, SM_E and the H
					// names. A slot's long and short entries therefore always share the same
					// target and stop distances.
					if (ProfT_1_Currency == BelviNoLorraVel_ProfTrgt_Type.Ticks)
				{
					if(pProfTrgt_1_Ticks > 1)
					{
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("SE1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("TSE1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("SM_E1", CalculationMode.Ticks, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("SE1H", CalculationMode.Ticks, pProfTrgt_1_Ticks);
					}
				}
					if (ProfT_1_Currency == BelviNoLorraVel_ProfTrgt_Type.Currency)
					{
					if(pProfTrgt_1_Ticks > 1)
					{
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("SE1", CalculationMode.Currency, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("TSE1", CalculationMode.Currency, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("SM_E1", CalculationMode.Currency, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("SE1H", CalculationMode.Currency, pProfTrgt_1_Ticks);
					}
					}
			
					// Slot 1 short fixed stop. With the default 20 ticks, a short filled at 100.00
					// on a 0.25-tick instrument stops at 105.00.
					if(pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
					{
						if( pStopLoss_Ticks > 1)
						{
							if( pEntry_1_Qty > 0 )
							SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("SE1H", CalculationMode.Ticks, pStopLoss_Ticks, false);
						}
					}
					
					// Slot 1 short trailing stop in ticks, with the simulated-stop flag set.
					if(pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Ticks)
					{
						if( pStopLoss_Ticks  > 1)
						{
							if( pEntry_1_Qty > 0 )
							SetTrailStop("SE1", CalculationMode.Ticks, pStopLoss_Ticks, true);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, true);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, true);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("SE1H", CalculationMode.Ticks, pStopLoss_Ticks, true);
						}
						
					}
					
					// Slot 2 short targets in ticks.
					if (ProfT_2_Currency == BelviNoLorraVel_ProfTrgt_Type.Ticks)
				{
					if(pProfTrgt_2_Ticks > 1)
					{
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("SE2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("TSE2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("SM_E2", CalculationMode.Ticks, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("SE2H", CalculationMode.Ticks, pProfTrgt_2_Ticks);
					}
				}
					// Slot 2 short targets in currency.
					if (ProfT_2_Currency == BelviNoLorraVel_ProfTrgt_Type.Currency)
					{
					if(pProfTrgt_2_Ticks > 1)
					{
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("SE2", CalculationMode.Currency, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("TSE2", CalculationMode.Currency, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("SM_E2", CalculationMode.Currency, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("SE2H", CalculationMode.Currency, pProfTrgt_2_Ticks);
					}
					}
			
					// Slot 2 short fixed stop, skipped under the default TrailStop_Ticks type.
					if(bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
					{
						if(bStopLoss_Ticks > 1)
						{
							if( pEntry_2_Qty > 0 )
							SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("SE2H", CalculationMode.Ticks, bStopLoss_Ticks, false);
						}
					}
					
					// The default slot 2 short path: a 30-tick trailing stop on SE2, TSE2, SM_E2
					// and SE2H.
					if(bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Ticks)
					{
						if(bStopLoss_Ticks > 1)
						{
							if( pEntry_2_Qty > 0 )
							SetTrailStop("SE2", CalculationMode.Ticks, bStopLoss_Ticks, true);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, true);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, true);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("SE2H", CalculationMode.Ticks, bStopLoss_Ticks, true);
						}
						
					}
					
					// Slot 3 short targets in ticks.
					if (ProfT_3_Currency == BelviNoLorraVel_ProfTrgt_Type.Ticks)
				{
					if(pProfTrgt_3_Ticks > 1)
					{
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("SE3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("TSE3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("SM_E3", CalculationMode.Ticks, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("SE3H", CalculationMode.Ticks, pProfTrgt_3_Ticks);
					}
				}
					// Slot 3 short targets in currency.
					if (ProfT_3_Currency == BelviNoLorraVel_ProfTrgt_Type.Currency)
					{
					if(pProfTrgt_3_Ticks > 1)
					{
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("SE3", CalculationMode.Currency, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("TSE3", CalculationMode.Currency, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("SM_E3", CalculationMode.Currency, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("SE3H", CalculationMode.Currency, pProfTrgt_3_Ticks);
					}
					}
			
					// Slot 3 short fixed stop, 40 ticks by default.
					if(cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
					{
						if(cStopLoss_Ticks > 1)
						{
							if( pEntry_3_Qty > 0 )
							SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("SE3H", CalculationMode.Ticks, cStopLoss_Ticks, false);
						}
					}
					
					// Slot 3 short trailing stop in ticks.
					if(cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Ticks)
					{
						if(cStopLoss_Ticks > 1)
						{
							if( pEntry_3_Qty > 0 )
							SetTrailStop("SE3", CalculationMode.Ticks, cStopLoss_Ticks, true);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, true);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, true);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("SE3H", CalculationMode.Ticks, cStopLoss_Ticks, true);
						}
						
					}
					
					// Slot 4 short targets in ticks.
					if (ProfT_4_Currency == BelviNoLorraVel_ProfTrgt_Type.Ticks)
				{
					if (pProfTrgt_4_Ticks > 1)
					{
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("SE4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("TSE4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("SM_E4", CalculationMode.Ticks, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("SE4H", CalculationMode.Ticks, pProfTrgt_4_Ticks);
					}
				}
					// Slot 4 short targets in currency.
					if (ProfT_4_Currency == BelviNoLorraVel_ProfTrgt_Type.Currency)
					{
					if(pProfTrgt_4_Ticks > 1)
					{
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("SE4", CalculationMode.Currency, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("TSE4", CalculationMode.Currency, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("SM_E4", CalculationMode.Currency, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("SE4H", CalculationMode.Currency, pProfTrgt_4_Ticks);
					}
					}
			
					// Slot 4 short fixed stop, 50 ticks by default.
					if(eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
					{
						if(eStopLoss_Ticks > 1)
						{
							if( pEntry_4_Qty > 0 )
							SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("SE4H", CalculationMode.Ticks, eStopLoss_Ticks, false);
						}
					}
					
					// Slot 4 short trailing stop in ticks. This ends the tick and currency setup;
					// the pips blocks follow.
					if(eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Ticks)
					{
						if(eStopLoss_Ticks > 1)
						{
							if( pEntry_4_Qty > 0 )
							SetTrailStop("SE4", CalculationMode.Ticks, eStopLoss_Ticks, true);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, true);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, true);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("SE4H", CalculationMode.Ticks, eStopLoss_Ticks, true);
						}
						
					}		
					// The Pips types reuse the same numbers, and the platform converts pips using
					// the instrument's pip size. The long names of all four slots come first, then
					// the short names.
					if(pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
					{
						if( pStopLoss_Ticks > 1)
						{
							if( pEntry_1_Qty > 0 )
							SetStopLoss("LE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("TLE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("LM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("LE1H", CalculationMode.Pips, pStopLoss_Ticks, false);
						}
					}
					
					// Slot 2 long fixed stop in pips.
					if(bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
					{
						if(bStopLoss_Ticks > 1)
						{
							if( pEntry_2_Qty > 0 )
							SetStopLoss("LE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("TLE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("LM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("LE2H", CalculationMode.Pips, bStopLoss_Ticks, false);
						}
					}
					
					// Slot 3 long fixed stop in pips.
					if(cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
					{
						if(cStopLoss_Ticks > 1)
						{
							if( pEntry_3_Qty > 0 )
							SetStopLoss("LE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("TLE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("LM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("LE3H", CalculationMode.Pips, cStopLoss_Ticks, false);
						}
					}
					
					// Slot 4 long fixed stop in pips.
					if(eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
					{
						if(eStopLoss_Ticks > 1)
						{
							if( pEntry_4_Qty > 0 )
							SetStopLoss("LE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("TLE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("LM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("LE4H", CalculationMode.Pips, eStopLoss_Ticks, false);
						}
					}
					
					// The same pip stops for the short names, slot 1 first.
					if(pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
					{
						if(pStopLoss_Ticks > 1)
						{
							if( pEntry_1_Qty > 0 )
							SetStopLoss("SE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("TSE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("SM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetStopLoss("SE1H", CalculationMode.Pips, pStopLoss_Ticks, false);
						}
					}
					
					// Slot 2 short fixed stop in pips.
					if(bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
					{
						if(bStopLoss_Ticks > 1)
						{
							if( pEntry_2_Qty > 0 )
							SetStopLoss("SE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("TSE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("SM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetStopLoss("SE2H", CalculationMode.Pips, bStopLoss_Ticks, false);
						}
					}
					
					// Slot 3 short fixed stop in pips.
					if(cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
					{
						if(cStopLoss_Ticks > 1)
						{
							if( pEntry_3_Qty > 0 )
							SetStopLoss("SE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("TSE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("SM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetStopLoss("SE3H", CalculationMode.Pips, cStopLoss_Ticks, false);
						}
					}
					
					// Slot 4 short fixed stop in pips.
					if(eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
					{
						if(eStopLoss_Ticks > 1)
						{
							if( pEntry_4_Qty > 0 )
							SetStopLoss("SE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("TSE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("SM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetStopLoss("SE4H", CalculationMode.Pips, eStopLoss_Ticks, false);
						}
					}
					
					// The Pips trail blocks pass false as the simulated-stop flag, where the tick
					// and percent trail blocks pass true.
					if(pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Pips)
					{
						if(pStopLoss_Ticks > 1)
						{
							if( pEntry_1_Qty > 0 )
							SetTrailStop("LE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("TLE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("LM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("LE1H", CalculationMode.Pips, pStopLoss_Ticks, false);
						}
					}
					
					// Slot 2 long trailing stop in pips.
					if(bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Pips)
					{
						if(bStopLoss_Ticks > 1)
						{
							if( pEntry_2_Qty > 0 )
							SetTrailStop("LE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("TLE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("LM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("LE2H", CalculationMode.Pips, bStopLoss_Ticks, false);
						}
					}
					
					// Slot 3 long trailing stop in pips.
					if(cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Pips)
					{
						if(cStopLoss_Ticks > 1)
						{
							if( pEntry_3_Qty > 0 )
							SetTrailStop("LE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("TLE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("LM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("LE3H", CalculationMode.Pips, cStopLoss_Ticks, false);
						}
					}
					
					// Slot 4 long trailing stop in pips.
					if(eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Pips)
					{
						if(eStopLoss_Ticks > 1)
						{
							if( pEntry_4_Qty > 0 )
							SetTrailStop("LE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("TLE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("LM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("LE4H", CalculationMode.Pips, eStopLoss_Ticks, false);
						}
					}
					
					// The same pip trailing stops for the short names.
					if(pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Pips)
					{
						if(pStopLoss_Ticks > 1)
						{
							if( pEntry_1_Qty > 0 )
							SetTrailStop("SE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("TSE1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("SM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);
							if( pEntry_1_Qty > 0 )
							SetTrailStop("SE1H", CalculationMode.Pips, pStopLoss_Ticks, false);
						}
					}
					
					// Slot 2 short trailing stop in pips.
					if(bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Pips)
					{
						if(bStopLoss_Ticks > 1)
						{
							if( pEntry_2_Qty > 0 )
							SetTrailStop("SE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("TSE2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("SM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);
							if( pEntry_2_Qty > 0 )
							SetTrailStop("SE2H", CalculationMode.Pips, bStopLoss_Ticks, false);
						}
					}
					
					// Slot 3 short trailing stop in pips.
					if(cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Pips)
					{
						if(cStopLoss_Ticks > 1)
						{
							if( pEntry_3_Qty > 0 )
							SetTrailStop("SE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("TSE3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("SM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);
							if( pEntry_3_Qty > 0 )
							SetTrailStop("SE3H", CalculationMode.Pips, cStopLoss_Ticks, false);
						}
					}
					
					// Slot 4 short trailing stop in pips.
					if(eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_Pips)
					{
						if(eStopLoss_Ticks > 1)
						{
							if( pEntry_4_Qty > 0 )
							SetTrailStop("SE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("TSE4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("SM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);
							if( pEntry_4_Qty > 0 )
							SetTrailStop("SE4H", CalculationMode.Pips, eStopLoss_Ticks, false);
						}
					}
					
					// Pip targets fold the type and size checks into one condition; a value of 1
					// or less still sets nothing.
					if (ProfT_1_Currency == BelviNoLorraVel_ProfTrgt_Type.Pips && pProfTrgt_1_Ticks >1)
					{
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("LE1", CalculationMode.Pips, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("TLE1", CalculationMode.Pips, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("LM_E1", CalculationMode.Pips, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("LE1H", CalculationMode.Pips, pProfTrgt_1_Ticks);
					}
					// Slot 2 long pip targets.
					if (ProfT_2_Currency == BelviNoLorraVel_ProfTrgt_Type.Pips && pProfTrgt_2_Ticks >1)
					{
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("LE2", CalculationMode.Pips, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("TLE2", CalculationMode.Pips, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("LM_E2", CalculationMode.Pips, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("LE2H", CalculationMode.Pips, pProfTrgt_2_Ticks);
					}
					// Slot 3 long pip targets.
					if (ProfT_3_Currency == BelviNoLorraVel_ProfTrgt_Type.Pips && pProfTrgt_3_Ticks >1)
					{
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("LE3", CalculationMode.Pips, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("TLE3", CalculationMode.Pips, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("LM_E3", CalculationMode.Pips, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("LE3H", CalculationMode.Pips, pProfTrgt_3_Ticks);
					}
					// Slot 4 long pip targets.
					if (ProfT_4_Currency == BelviNoLorraVel_ProfTrgt_Type.Pips && pProfTrgt_4_Ticks >1)
					{
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("LE4", CalculationMode.Pips, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("TLE4", CalculationMode.Pips, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("LM_E4", CalculationMode.Pips, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("LE4H", CalculationMode.Pips, pProfTrgt_4_Ticks);
					}
					
					// The pip targets for the short names, in slot order 1 to 4.
					if (ProfT_1_Currency == BelviNoLorraVel_ProfTrgt_Type.Pips && pProfTrgt_1_Ticks >1)
					{
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("SE1", CalculationMode.Pips, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("TSE1", CalculationMode.Pips, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("SM_E1", CalculationMode.Pips, pProfTrgt_1_Ticks);
						if( pEntry_1_Qty > 0 )
						SetProfitTarget("SE1H", CalculationMode.Pips, pProfTrgt_1_Ticks);
					}
					// Slot 2 short pip targets.
					if (ProfT_2_Currency == BelviNoLorraVel_ProfTrgt_Type.Pips && pProfTrgt_2_Ticks >1)
					{
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("SE2", CalculationMode.Pips, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("TSE2", CalculationMode.Pips, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("SM_E2", CalculationMode.Pips, pProfTrgt_2_Ticks);
						if( pEntry_2_Qty > 0 )
						SetProfitTarget("SE2H", CalculationMode.Pips, pProfTrgt_2_Ticks);
					}
					// Slot 3 short pip targets.
					if (ProfT_3_Currency == BelviNoLorraVel_ProfTrgt_Type.Pips && pProfTrgt_3_Ticks >1)
					{
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("SE3", CalculationMode.Pips, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("TSE3", CalculationMode.Pips, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("SM_E3", CalculationMode.Pips, pProfTrgt_3_Ticks);
						if( pEntry_3_Qty > 0 )
						SetProfitTarget("SE3H", CalculationMode.Pips, pProfTrgt_3_Ticks);
					}
					// Slot 4 short pip targets, the last order set up in DataLoaded.
					if (ProfT_4_Currency == BelviNoLorraVel_ProfTrgt_Type.Pips && pProfTrgt_4_Ticks >1)
					{
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("SE4", CalculationMode.Pips, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("TSE4", CalculationMode.Pips, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("SM_E4", CalculationMode.Pips, pProfTrgt_4_Ticks);
						if( pEntry_4_Qty > 0 )
						SetProfitTarget("SE4H", CalculationMode.Pips, pProfTrgt_4_Ticks);
					}

				
				}
			
    else if (State == State.Historical)
			{
				// The buttons need a chart. When the strategy runs without one, for example in a
				// backtest or optimisation, there is no control panel: the switches are their settings.
				if (ChartControl == null)
				{
					// Each flag takes its switch directly. The chart path sets the same values
					// through paired if statements, so code that reads the flags starts out the
					// same with or without buttons.
					autoButtonClicked		= Auto_Switch;
					btnBUYTradesClicked		= Long_Switch;
					btnSELLTradesClicked	= Short_Switch;
					Indi_ExitClicked		= Ind_Exit_Switch;
					ScalingClicked			= Scaling_Switch;
					Daily_PLPT				= pDailyMaxGain_On;
					Daily_LOSST				= pDailyMaxLoss_On;
					// This is true when any of the six sessions is on, so the defaults, with
					// sessions 1 and 2 on, make it true.
					TIME_ON_OFFT			= UseSession1 || UseSession2 || UseSession3 || UseSession4 || UseSession5 || UseSession6;
					// Returning here skips the dispatcher block, so no WPF control is ever created
					// on a chartless run.
					return;
				}

			
       	// WPF controls can only be created and changed on the thread that owns the chart, so the
       	// whole build is queued on ChartControl's dispatcher. InvokeAsync returns at once. The
       	// flag assignments inside therefore take effect only when the dispatcher runs the queued
       	// code, not when Historical begins.
       	ChartControl.Dispatcher.InvokeAsync(() =>
		{
			// The grid is built only if myGrid is not already in the chart's collection. Adding it
			// is the last step below, so a finished build blocks a second one.
			if (!UserControlCollection.Contains(myGrid))			
			{
				
				// switchbutton picks which top corner holds the grid. The two blocks differ only
				// in HorizontalAlignment.
				if (switchbutton == BelviNoLorraVel_switch_buttons.Left)
				{	myGrid = new Grid
					{ 
						Name = "MyCustomGrid",
						HorizontalAlignment = HorizontalAlignment.Left,
						VerticalAlignment = VerticalAlignment.Top
					};}
					
				
				if (switchbutton == BelviNoLorraVel_switch_buttons.Right)
				{	myGrid = new Grid
					{ 
						Name = "MyCustomGrid",
						HorizontalAlignment = HorizontalAlignment.Right,
						VerticalAlignment = VerticalAlignment.Top
					};}
					
				
				// These are fifteen rows, one per grid button, numbered 0 to 14 by the Grid.SetRow
				// calls below.
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				myGrid.RowDefinitions.Add(new RowDefinition());
				
				
				// Remove_Buttons sits in row 0, above the rest, and is handled by
				// Remove_ButtonsClick.
				Remove_Buttons				= new System.Windows.Controls.Button
				{Name = "Remove_Buttons",	Content = "Button/On",			Background = Brushes.White,	  Foreground = Brushes.Black, FontSize = 15, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};
				// For a bool, exactly one of each pair runs. So each click flag simply equals its
				// switch, as in the chartless path.
				if (Auto_Switch == true ) {autoButtonClicked = true;}
				if (Auto_Switch == false  ) {autoButtonClicked = false;}
				if (Long_Switch == true ) {btnBUYTradesClicked = true;}
				if (Long_Switch == false  ) {btnBUYTradesClicked = false;}
				if (Short_Switch == true ) {btnSELLTradesClicked = true;}
				if (Short_Switch == false  ) {btnSELLTradesClicked = false;}
				// The Auto, Long and Short buttons are built in whichever look matches their
				// switch. For example, Auto_Switch true gives a lime "Auto-On" button, and false
				// gives a black "Auto-Off" one.
				if (Auto_Switch == false ) {autoButton			= new System.Windows.Controls.Button
				{Name = "CloseButton",		Content = "Auto-Off",			Background = Brushes.Black,		  Foreground = Brushes.White, FontSize = 15, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if (Auto_Switch == true ) {autoButton			= new System.Windows.Controls.Button
				{Name = "CloseButton",		Content = "Auto-On",			Background = Brushes.Lime,		  Foreground = Brushes.Black, FontSize = 15, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if (Long_Switch == false ) {btnBUYTrades			= new System.Windows.Controls.Button
				{Name = "btnBUYTrades",		Content = "Long/Off",			Background = Brushes.Black,		  Foreground = Brushes.Lime, FontSize = 15, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if (Long_Switch == true) {btnBUYTrades			= new System.Windows.Controls.Button
				{Name = "btnBUYTrades",		Content = "Long/On",			Background = Brushes.Green,		  Foreground = Brushes.White, FontSize = 15, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if (Short_Switch == false ) {btnSELLTrades		= new System.Windows.Controls.Button
				{Name = "btnSELLTrades",	Content = "Short/Off",			Background = Brushes.Black,		  Foreground = Brushes.Pink, FontSize = 15, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if (Short_Switch == true) {btnSELLTrades		= new System.Windows.Controls.Button
				{Name = "btnSELLTrades",	Content = "Short/On",			Background = Brushes.Brown,		  Foreground = Brushes.White, FontSize = 15, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				// The BUY and SELL buttons look the same whatever the settings, and each has its
				// own handler.
				MbtnBUYTrades				= new System.Windows.Controls.Button
				{Name = "MbtnBUYTrades",	Content = "BUY",				Background  = Brushes.Green,	  Foreground = Brushes.White, FontSize = 15, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)		};
				MbtnSELLTrades				= new System.Windows.Controls.Button
				{Name = "MbtnSELLTrades",	Content = "SELL",				Background  = Brushes.Red,		  Foreground = Brushes.White, FontSize = 15, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)		};
				// Indi_ExitClicked mirrors Ind_Exit_Switch, and the button's label and colour
				// follow the same switch.
				if (Ind_Exit_Switch== true) {Indi_ExitClicked = true;}
				if (Ind_Exit_Switch== false) {Indi_ExitClicked = false;}
				if (Ind_Exit_Switch == false ) {Indi_Exit		= new System.Windows.Controls.Button
				{Name = "Indi_Exit",		Content = "Indi_Exit/Off",		Background = Brushes.Black,		  Foreground = Brushes.White, FontSize = 13, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if (Ind_Exit_Switch == true ) {Indi_Exit		= new System.Windows.Controls.Button
				{Name = "Indi_Exit",		Content = "Indi_Exit/On",		Background = Brushes.Cyan,		  Foreground = Brushes.Black, FontSize = 13, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				// The Scaling button shows "Scaling/On" in blue or "Scaling/Off" in black,
				// matching Scaling_Switch.
				if (Scaling_Switch == false ) {Scaling			= new System.Windows.Controls.Button
				{Name = "Scaling",			Content = "Scaling/Off",		Background = Brushes.Black,		  Foreground = Brushes.White, FontSize = 13, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if (Scaling_Switch == true ) {Scaling			= new System.Windows.Controls.Button
				{Name = "Scaling",			Content = "Scaling/On",		Background = Brushes.Blue,		  Foreground = Brushes.White, FontSize = 13, Height = 27, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				
				// ScalingClicked mirrors Scaling_Switch in the same way.
				if (Scaling_Switch == true ) {ScalingClicked = true;}
				if (Scaling_Switch == false ) {ScalingClicked = false;}
				
				// CLOSE goes in the bottom row, 14, with its own handler btnExitTradesClick.
				btnExitTrades				= new System.Windows.Controls.Button	  
				{Name = "btnExitTrades",	Content = "CLOSE",				Background  = Brushes.Black,		  Foreground = Brushes.White, FontSize = 15, Height = 28, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};
				
				
				// These are four buttons, Close-#1 to Close-#4, in rows 10 to 13. Each is wired to
				// its own numbered handler.
				Close_1						= new System.Windows.Controls.Button	  
				{Name = "Close_1",			Content = "Close-#1",				Background  = Brushes.DimGray,		  Foreground = Brushes.White, FontSize = 16, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};
				
				Close_2						= new System.Windows.Controls.Button	  
				{Name = "Close_2",			Content = "Close-#2",				Background  = Brushes.DimGray,		  Foreground = Brushes.White, FontSize = 16, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};
				
				Close_3						= new System.Windows.Controls.Button	  
				{Name = "Close_3",			Content = "Close-#3",				Background  = Brushes.DimGray,		  Foreground = Brushes.White, FontSize = 16, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};
				
				Close_4						= new System.Windows.Controls.Button	  
				{Name = "Close_4",			Content = "Close-#4",				Background  = Brushes.DimGray,		  Foreground = Brushes.White, FontSize = 16, Height = 28, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};
				
				// BE-Stop sits in row 6 and ReversTrade in row 7, and each has its own handler.
				BEvenStop					= new System.Windows.Controls.Button	  
				{Name = "BEvenStop",		Content = "BE-Stop",				Background  = Brushes.Yellow,		  Foreground = Brushes.Black, FontSize = 17, Height = 28, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};
				ReversTrade					= new System.Windows.Controls.Button	  
				{Name = "ReversTrade",		Content = "Rev",				Background  = Brushes.Orange,		  Foreground = Brushes.Black, FontSize = 18, Height = 28, MinWidth = 82, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};
				
				
				
				// These are four up-down controls, one per slot quantity, placed in the chart's
				// menu rather than the grid.
				myQuantityUpDown1					= new QuantityUpDown();
				myQuantityUpDown2					= new QuantityUpDown();
				myQuantityUpDown3					= new QuantityUpDown();
				myQuantityUpDown4					= new QuantityUpDown();
				
			
				// Each control starts at its slot's setting, so the defaults show 1 in all four.
				// Terminated copies the final values back.
				myQuantityUpDown1.Value				= pEntry_1_Qty;
				myQuantityUpDown2.Value				= pEntry_2_Qty;
				myQuantityUpDown3.Value				= pEntry_3_Qty;
				myQuantityUpDown4.Value				= pEntry_4_Qty;

				// All four controls share one handler, which has to use its sender to tell which
				// slot changed.
				myQuantityUpDown1.ValueChanged		+= myQuantityUpDownValueChanged;
				myQuantityUpDown2.ValueChanged		+= myQuantityUpDownValueChanged;
				myQuantityUpDown3.ValueChanged		+= myQuantityUpDownValueChanged;
				myQuantityUpDown4.ValueChanged		+= myQuantityUpDownValueChanged;
				
				// extraProfitOn follows extra_PnL, the same way the Clicked flags follow their
				// switches.
				if (extra_PnL == true ) {extraProfitOn = true;}
				if (extra_PnL == false) {extraProfitOn = false;}
				// btnTS shows "Extra Profit-On" on lime or "Extra Profit-Off" on yellow, following
				// extra_PnL.
				if (extra_PnL == true	)   {btnTS = new System.Windows.Controls.Button
				{Name = "btnTS",			Content = "Extra Profit-On",	Background = Brushes.Lime,		  Foreground = Brushes.Black, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if (extra_PnL == false	) {btnTS = new System.Windows.Controls.Button
				{Name = "btnTS",			Content = "Extra Profit-Off",	Background = Brushes.Yellow,	  Foreground = Brushes.Black, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				// These two conditions are exact opposites, so exactly one TIME_ON_OFF button is
				// built. It reads "Time-ON" when any session is on.
				if (UseSession1 == true || UseSession2 == true || UseSession3 == true || UseSession4 == true || UseSession5 == true || UseSession6 == true)
				{TIME_ON_OFF = new System.Windows.Controls.Button
				{Name = "TIME_ON_OFF",		Content = "Time-ON",			Background = Brushes.DeepPink,	  Foreground = Brushes.White, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if (UseSession1 == false && UseSession2 == false && UseSession3 == false && UseSession4 == false && UseSession5 == false && UseSession6 == false)
				{TIME_ON_OFF	= new System.Windows.Controls.Button
				{Name = "TIME_ON_OFF",		Content = "Time-OFF",			Background = Brushes.White,		  Foreground = Brushes.DeepPink, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}

				// Daily_PLPT and Daily_LOSST mirror the two daily limit switches, as in the
				// chartless path.
				if (pDailyMaxGain_On == true) {Daily_PLPT = true;}
				if (pDailyMaxGain_On == false) {Daily_PLPT = false;}
				if (pDailyMaxLoss_On == true) {Daily_LOSST = true;}
				if (pDailyMaxLoss_On == false) {Daily_LOSST = false;}
				// TIME_ON_OFFT uses the same any-session test that chose the button's label, so
				// flag and label agree at the start.
				if (UseSession1 == true || UseSession2 == true || UseSession3 == true || UseSession4 == true || UseSession5 == true || UseSession6 == true)
				{TIME_ON_OFFT = true;}
				if (UseSession1 == false && UseSession2 == false && UseSession3 == false && UseSession4 == false && UseSession5 == false && UseSession6 == false)
				{TIME_ON_OFFT = false;}
				
				// The MaxGain and MaxLoss buttons each come in an ON look and an OFF look, chosen
				// by the same switches as their flags.
				if ( pDailyMaxGain_On == true)
				{Daily_PLT				= new System.Windows.Controls.Button
				{Name = "Daily_PLT",		Content = "MaxGain-ON",		    Background = Brushes.Blue,		  Foreground = Brushes.White, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if ( pDailyMaxGain_On == false)
				{Daily_PLT	= new System.Windows.Controls.Button
				{Name = "Daily_PLT",		Content = "MaxGain-OFF",		Background = Brushes.White,		  Foreground = Brushes.Blue, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				if ( pDailyMaxLoss_On == true)
				{Daily_LOSS			= new System.Windows.Controls.Button
				{Name = "Daily_LOSS",		Content = "MaxLoss-ON",			Background = Brushes.Red,		Foreground = Brushes.White, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};	}
				if ( pDailyMaxLoss_On == false)
				{Daily_LOSS	= new System.Windows.Controls.Button
				{Name = "Daily_LOSS",		Content = "MaxLoss-OFF",		Background = Brushes.White,		  Foreground = Brushes.Red, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};}
				// Manually_trades is created but never added to the menu or grid; only its Click
				// handler is wired. btnEntries goes to the chart's menu with the other menu buttons.
				Manually_trades				= new System.Windows.Controls.Button
				{Name = "Mkt_Trades",		Content = "Mkt_Trades-OFF",			Background = Brushes.WhiteSmoke,		  Foreground = Brushes.Black, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};			
				// btnStrategySettings sets no size or font, so it takes the menu's default
				// styling.
				btnStrategySettings			= new System.Windows.Controls.Button
				{Name = "btnStrategySettings",Content = "Control_Panel",Background = Brushes.Cyan,		  Foreground = Brushes.Black};
				// The label is fixed at build time from Entries. For example, with Entries at 2 it
				// reads "Entries=2".
				btnEntries					= new System.Windows.Controls.Button
				{Name = "btnEntries",		Content = "Entries=" + Entries,		    Background = Brushes.Black,		  Foreground = Brushes.Lime, FontSize = 22, Height = 20, MinWidth = 80, MaxWidth = 1000, HorizontalAlignment = HorizontalAlignment.Center, BorderBrush = Brushes.Cyan, BorderThickness = new Thickness(1,1,1,1)	};
							
				
				// autoButton, btnBUYTrades, btnSELLTrades and Indi_Exit all share OnButtonClick,
				// so any difference between them has to come from the sender it receives.
				autoButton.Click				+= OnButtonClick;
				btnExitTrades.Click				+= btnExitTradesClick;
				btnBUYTrades.Click				+= OnButtonClick;
				btnSELLTrades.Click				+= OnButtonClick;
				MbtnBUYTrades.Click				+= MbtnBUYTradesClick;
				MbtnSELLTrades.Click			+= MbtnSELLTradesClick;
				btnTS.Click						+= btnTSClick;
				TIME_ON_OFF.Click				+= TIME_ON_OFFClick;
				Daily_PLT.Click					+= Daily_PLTClick;
				Daily_LOSS.Click				+= Daily_LOSSClick;
				btnEntries.Click				+= btnEntriesClick;
				btnStrategySettings.Click		+= btnStrategySettingsClick;
				
				Manually_trades.Click			+= Manually_tradesClick;
				Close_1.Click					+= Close_1Click;
				Close_2.Click					+= Close_2Click;
				Close_3.Click					+= Close_3Click;
				Close_4.Click					+= Close_4Click;
				Indi_Exit.Click					+= OnButtonClick;
				Scaling.Click					+= ScalingClick;
				BEvenStop.Click					+= BEvenStopClick;
				ReversTrade.Click				+= ReversTradeClick;
				Remove_Buttons.Click			+= Remove_ButtonsClick;
				
				
				// The rows run from top to bottom: remove, auto, long, short, Indi_Exit, scaling,
				// BE-Stop, Rev, BUY, SELL, the four Close buttons and CLOSE.
				Grid.SetRow(Remove_Buttons, 0);
				Grid.SetRow(autoButton, 1);
				Grid.SetRow(btnBUYTrades, 2);
				Grid.SetRow(btnSELLTrades, 3);
				Grid.SetRow(Indi_Exit, 4);
				Grid.SetRow(Scaling, 5);
				Grid.SetRow(BEvenStop, 6);
				Grid.SetRow(ReversTrade, 7);
				Grid.SetRow(MbtnBUYTrades, 8);
				Grid.SetRow(MbtnSELLTrades, 9);
				Grid.SetRow(Close_1, 10);
				Grid.SetRow(Close_2, 11);
				Grid.SetRow(Close_3, 12);
				Grid.SetRow(Close_4, 13);
				Grid.SetRow(btnExitTrades, 14);
				// The order of Children.Add does not affect layout, because each button's row was
				// fixed by Grid.SetRow.
				myGrid.Children.Add(Indi_Exit);
				myGrid.Children.Add(Scaling);
				myGrid.Children.Add(autoButton);
				myGrid.Children.Add(btnExitTrades);
				myGrid.Children.Add(btnBUYTrades);
				myGrid.Children.Add(btnSELLTrades);
				myGrid.Children.Add(MbtnBUYTrades);
				myGrid.Children.Add(MbtnSELLTrades);
				myGrid.Children.Add(Close_1);
				myGrid.Children.Add(Close_2);
				myGrid.Children.Add(Close_3);
				myGrid.Children.Add(Close_4);
				myGrid.Children.Add(BEvenStop);
				myGrid.Children.Add(ReversTrade);
				myGrid.Children.Add(Remove_Buttons);
				
				
				
				// chartWindow is the chart window that holds ChartControl. If the cast fails, the
				// menu items are skipped, but the grid is still added.
				chartWindow = System.Windows.Window.GetWindow(ChartControl.Parent) as NinjaTrader.Gui.Chart.Chart;
				if (chartWindow != null)
				{
				// Ten controls go into the chart's main menu: the four quantities, then the
				// extra-profit, time, control-panel, max-gain, max-loss and entries buttons.
				chartWindow.MainMenu.Add(myQuantityUpDown1);
				chartWindow.MainMenu.Add(myQuantityUpDown2);
				chartWindow.MainMenu.Add(myQuantityUpDown3);
				chartWindow.MainMenu.Add(myQuantityUpDown4);
				chartWindow.MainMenu.Add(btnTS);
				chartWindow.MainMenu.Add(TIME_ON_OFF);
				chartWindow.MainMenu.Add(btnStrategySettings);
				chartWindow.MainMenu.Add(Daily_PLT);
				chartWindow.MainMenu.Add(Daily_LOSS);
				chartWindow.MainMenu.Add(btnEntries);
				}
				// Adding the grid last means it enters the chart's collection only once every
				// button in it has been built and wired.
				UserControlCollection.Add(myGrid);}
		});

			
			}
			
		else if (State == State.Terminated)
		{
			// The timer runs with or without a chart, so it is stopped first. No chart means no
			// buttons were ever created, so there is nothing to tear down.
			if (myTimer != null)
			{
				// Disabling the timer first stops new Elapsed events. Removing a new
				// ElapsedEventHandler works because delegates compare equal by target and method,
				// and disposing then frees the timer.
				myTimer.Enabled				= false;
				myTimer.Elapsed				-= new ElapsedEventHandler(TimerEventProcessor);
				myTimer.Dispose();
				myTimer						= null;
			}
			// With no chart, no controls exist, so the method ends here.
			if (ChartControl == null)
				return;
				// The teardown is queued on the strategy's dispatcher, so it runs on the UI
				// thread, where the controls were created.
				Dispatcher.InvokeAsync(() =>
		{	
		
		// If no grid was ever built, nothing below runs: no button or menu removal and no quantity
		// copy-back.
		if(myGrid != null)
		{
			// Each grid button is removed, unhooked and set to null. A second pass then finds it
			// null and skips it.
			if (Remove_Buttons != null)
			{
				
				myGrid.Children.Remove( Remove_Buttons);
				Remove_Buttons.Click		-= Remove_ButtonsClick;
				Remove_Buttons				= null;
			}
			
			// CLOSE leaves the grid and loses btnExitTradesClick.
			if (btnExitTrades != null)
			{
				
				myGrid.Children.Remove( btnExitTrades);
				btnExitTrades.Click		-= btnExitTradesClick;
				btnExitTrades				= null;
			}
			
			
			// Unhooking OnButtonClick from autoButton leaves the same handler still wired to the
			// other buttons that share it until each is removed in turn.
			if (autoButton != null)
			{
				
				myGrid.Children.Remove(autoButton);
				autoButton.Click		-= OnButtonClick;
				autoButton				= null;
				
			}
			
			// Scaling loses ScalingClick.
			if (Scaling != null)
			{
				
				myGrid.Children.Remove( Scaling);
				Scaling.Click		-= ScalingClick;
				Scaling				= null;
			}
			
			
			// ReversTrade loses ReversTradeClick.
			if (ReversTrade != null)
			{
				
				myGrid.Children.Remove( ReversTrade);
				ReversTrade.Click		-= ReversTradeClick;
				ReversTrade				= null;
			}
			
			// BEvenStop loses BEvenStopClick.
			if (BEvenStop != null)
			{
				
				myGrid.Children.Remove( BEvenStop);
				BEvenStop.Click		-= BEvenStopClick;
				BEvenStop				= null;
				
			}
			
			
			
			// The four Close buttons are removed one by one, each losing its own numbered handler.
			if (Close_1 != null)
			{
				
				myGrid.Children.Remove(Close_1);
				Close_1.Click		-= Close_1Click;
				Close_1				= null;
				
			}
			
			if (Close_2 != null)
			{
				
				myGrid.Children.Remove( Close_2);
				Close_2.Click		-= Close_2Click;
				Close_2				= null;
				
			}
			
			if (Close_3 != null)
			{
				
				myGrid.Children.Remove( Close_3);
				Close_3.Click		-= Close_3Click;
				Close_3				= null;
				
			}
			if (Close_4 != null)
			{
				
				myGrid.Children.Remove( Close_4);
				Close_4.Click		-= Close_4Click;
				Close_4				= null;
				
			}
			
			// Indi_Exit shares OnButtonClick with the auto, long and short buttons, which are
			// unhooked separately.
			if (Indi_Exit != null)
			{
				
				myGrid.Children.Remove( Indi_Exit);
				Indi_Exit.Click		-= OnButtonClick;
				Indi_Exit				= null;
				
			}
			
			// The Long and Short switch buttons lose their shared OnButtonClick.
			if (btnBUYTrades != null)
			{
				
				myGrid.Children.Remove( btnBUYTrades);
				btnBUYTrades.Click		-= OnButtonClick;
				btnBUYTrades				= null;
				
			}
			
			if (btnSELLTrades != null)
			{
				
				myGrid.Children.Remove( btnSELLTrades);
				btnSELLTrades.Click		-= OnButtonClick;
				btnSELLTrades				= null;
			}
			
			// The BUY and SELL buttons lose their own handlers last, before the grid itself leaves
			// the chart.
			if (MbtnBUYTrades != null)
			{
				
				myGrid.Children.Remove( MbtnBUYTrades);
				MbtnBUYTrades.Click		-= MbtnBUYTradesClick;
				MbtnBUYTrades				= null;
			}
			
			if (MbtnSELLTrades != null)
			{
				
				myGrid.Children.Remove( MbtnSELLTrades);
				MbtnSELLTrades.Click		-= MbtnSELLTradesClick;
				MbtnSELLTrades				= null;
			}
			
			// The grid itself leaves the chart, so a strategy enabled again adds only its own.
			UserControlCollection.Remove(myGrid);
			
			
			
			// The menu items are removed through the chartWindow captured during the build, each
			// followed by unhooking its handler.
			if (btnTS != null)
			{
				chartWindow.MainMenu.Remove(btnTS); btnTS.Click 		-=  btnTSClick;
			}
			
			if (TIME_ON_OFF != null)
			{
				chartWindow.MainMenu.Remove(TIME_ON_OFF); TIME_ON_OFF.Click 		-=  TIME_ON_OFFClick;
			}
			
			if (Daily_PLT != null)
			{
				chartWindow.MainMenu.Remove(Daily_PLT); Daily_PLT.Click 		-=  Daily_PLTClick;
			}
			
			if (Daily_LOSS != null)
			{
				chartWindow.MainMenu.Remove(Daily_LOSS); Daily_LOSS.Click 		-=  Daily_LOSSClick;
			}
			
			// Unhooking Manually_tradesClick matches the only wiring that button received.
			if (Manually_trades != null)
			{
				chartWindow.MainMenu.Remove(Manually_trades);  Manually_trades.Click	-=  Manually_tradesClick;
			}
			
			if (btnEntries != null)
			{
				chartWindow.MainMenu.Remove(btnEntries); btnEntries.Click 		-=  btnEntriesClick;
			}
			
			if (btnStrategySettings != null)
			{
				chartWindow.MainMenu.Remove(btnStrategySettings); btnStrategySettings.Click 		-=  btnStrategySettingsClick;
			}
			
			// The up-down controls leave the menu and lose their shared ValueChanged handler.
			if (myQuantityUpDown1 != null)
			{
				chartWindow.MainMenu.Remove(myQuantityUpDown1);
				myQuantityUpDown1.ValueChanged	-= myQuantityUpDownValueChanged;
			}
			if (myQuantityUpDown2 != null)
			{
				chartWindow.MainMenu.Remove(myQuantityUpDown2);
				myQuantityUpDown2.ValueChanged	-= myQuantityUpDownValueChanged;
			}
			if (myQuantityUpDown3 != null)
			{
				chartWindow.MainMenu.Remove(myQuantityUpDown3);
				myQuantityUpDown3.ValueChanged	-= myQuantityUpDownValueChanged;
			}
			if (myQuantityUpDown4 != null)
			{
				chartWindow.MainMenu.Remove(myQuantityUpDown4);
				myQuantityUpDown4.ValueChanged	-= myQuantityUpDownValueChanged;
			}
				// All four up-down controls were created together, so a non-null first one means
				// the other three exist as well.
				if (myQuantityUpDown1 != null)
				{
				// This code is already running on the dispatcher's thread, so Invoke runs the copy
				// inline rather than queuing it.
				Dispatcher.Invoke(() =>
				{       
				// Each slot setting takes the value last shown on the chart. For example, raising
				// the slot 2 control to 3 leaves pEntry_2_Qty at 3 after termination.
				pEntry_1_Qty					= myQuantityUpDown1.Value;
				pEntry_2_Qty					= myQuantityUpDown2.Value;
				pEntry_3_Qty					= myQuantityUpDown3.Value;
				pEntry_4_Qty					= myQuantityUpDown4.Value;

				});
				
				
				}	
				if (State == State.Terminated)
				{ 
				if (myTimer != null)
				{
				myTimer.Enabled				= false;
				myTimer.Elapsed				-= new ElapsedEventHandler(TimerEventProcessor);
				myTimer						 = null;
				}
				
				
				}		
		}			
		
		
		});	
		}

		
		}
	}
}
