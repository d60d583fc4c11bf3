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
using DrawingBrushes = System.Drawing.Brushes;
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
		private bool stopTSdrawing = true;
		private bool Daily_PLPT = true;
		private bool Daily_LOSST = true;
		private bool Manually_trades_on = true;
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
		double minimumfortheday;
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
		/// The click flags all start false. The manual (M-prefixed) and plain buy/sell buttons each
		/// have their own flag.
		/// </summary>
		private bool MbtnBUYTradesClicked;
		private bool MbtnSELLTradesClicked;
		private bool btnBUYTradesClicked;
		private bool btnSELLTradesClicked;
		private bool Remove_ButtonsClicked = true;
		private bool Indi_ExitClicked;
		private bool closeButtonClicked;
		private bool ScalingClicked;
		
		private NinjaTrader.NinjaScript.Indicators.ELTENIAOpenRange ELTENIAOpenRange1;

		
		private System.Windows.Controls.Button BEvenStop;
		private System.Windows.Controls.Button ReversTrade;
		private System.Windows.Controls.Button btnStrategySettings;
		private System.Windows.Controls.Button closeButton;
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
		private double thick_value = 0.4;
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
		
		
		
    }
}
