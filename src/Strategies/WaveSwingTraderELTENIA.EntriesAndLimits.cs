#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.NinjaScript;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript.DrawingTools;

#endregion

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class WaveSwingTraderELTENIA : Strategy
    {
        #region Scaling & Entry Settings
		/// <summary>
		/// In NinjaTrader, NinjaScriptProperty makes a property a strategy parameter, so it is
		/// shown in the setup dialog and can be optimized. Only the time-of-day is edited here
		/// through the time editor.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="E5_SessionEnd", Order=15, GroupName="#1_TIMING")]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		public DateTime Session5End
		{ get; set; }
        
		/// <summary>
		/// Sessions sort by Order inside the "#1_TIMING" group. Keep the numbers increasing so each
		/// session's switch, start and end stay together.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="F6_UseSession", Order=16, GroupName="#1_TIMING")]
		public Boolean UseSession6
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="F6_SessionStart", Order=17, GroupName="#1_TIMING")]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		public DateTime Session6Start
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name="F6_SessionEnd", Order=18, GroupName="#1_TIMING")]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		public DateTime Session6End
		{ get; set; }
        
        
        #endregion
        
        #region CCI_Settings
        /// <summary>
        /// Setting Add_CCI_ON_CHART to true draws the CCI on the chart. The CCI entry and exit
        /// filters below are separate switches.
        /// </summary>
        [NinjaScriptProperty]
		[Display(Name = "B_0_Plot_CCI_On_Chart", Description = "Fast", Order = 0, GroupName = "#1_CCI_Filter")]
		public bool Add_CCI_ON_CHART
        { get; set; }

		[NinjaScriptProperty]
		[Display(Name="B_2_CCI_Entry + D_channel", Description= "Fast",Order=2,GroupName="#1_CCI_Filter")]
		private bool Plot_CCI
        { get; set; }

		[NinjaScriptProperty]
		[Display(Name="B_3_CCI_Exit + D_channel", Description= "Fast", Order=3,GroupName="#1_CCI_Filter")]
		private bool CCI_EXIT
        { get; set; }
		#endregion CCI_Settings
		
		#region 				EntryDisplayParameters
        /// <summary>
        /// The entry group below is ordered by the Order value, not by the numbers in the display
        /// names.
        /// </summary>
        [NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(Name="01_ScalingTrades.",Description="ScalingTrades", Order=0, GroupName="#5_Entry_Settings")]
        private BelviNoLorraVel_Scaling_Type ScalingTrades
        { get; set; }
        
        
        /// <summary>
        /// Chooses between a market and a limit order for entries. The per-entry tick offsets
        /// follow.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name="03_Entry_Order_Type.",Description="EntryOrder_Type",Order=2,GroupName="#5_Entry_Settings")]
        [Range(-100, int.MaxValue)]
        public BelviNoLorraVel_EntryOrder_Type pEntryOrder_Type
        { get; set; }
        
        /// <summary>
        /// The Range attribute limits this value in the property grid. Offsets can go down to -100
        /// ticks, so a negative value places the price on the other side of the bar.
        /// </summary>
        [NinjaScriptProperty]
		[Range(-100, int.MaxValue)]
        [Display(Name="04_Entry_1_Bar_Offset_Ticks.",Description="offset ticks on each bar ", Order=3, GroupName="#5_Entry_Settings")]
        public int pEntryOffset_Ticks
        { get; set; }
        
        
        [NinjaScriptProperty]
		[Range(-100, int.MaxValue)]
        [Display(Name="05_Entry_2_Bar_Offset_Ticks.",Description="offset ticks on each bar",Order=4,GroupName="#5_Entry_Settings")]
        public int bEntryOffset_Ticks
        { get; set; }
        
        [NinjaScriptProperty]
        [Display(Name="06_Entry_3_Bar_Offset_Ticks.",Description="offset ticks on each bar",Order=5,GroupName="#5_Entry_Settings")]
		[Range(-100, int.MaxValue)]
        public int cEntryOffset_Ticks
        { get; set; }
        
        [NinjaScriptProperty]
		[Range(-100, int.MaxValue)]
        [Display(Name="07_Entry_4_Bar_Offset_Ticks.",Description="offset ticks on each bar",Order=6,GroupName="#5_Entry_Settings")]
        public int eEntryOffset_Ticks
        { get; set; }
        
        
        
        /// <summary>
        /// The names mark this switch and the next one as drawing only. They are grouped under
        /// "#15_Entry_Settings".
        /// </summary>
        [NinjaScriptProperty]
		[Range(-100, int.MaxValue)]
        [Display(Name="CurrentDayFibbc_Visual_Only",Description="CurrentDayFibbc_levels", Order=1, GroupName="#15_Entry_Settings")]
        public bool CurrentDayFibbc
        { get; set; }
        [NinjaScriptProperty]
		[Range(-100, int.MaxValue)]
        [Display(Name="PriortDayFibbc_Visual_Only",Description="PriortDayFibbc_levels", Order=2, GroupName="#15_Entry_Settings")]
        public bool PriortDayFibbc
        { get; set; }
        
        #endregion  EntryDisplayParameters  	
 		#region  EntryParameters
        /// <summary>
        /// Entry 1 settings, with the Order running from 48 to 54. Entries 2 to 4 repeat this
        /// layout in groups #7 to #9, so a change to one block is usually needed in all four.
        /// </summary>
        [Display(Name = "A_1_Entry_1_Qty", Description = "Number_Of_Contract",
    GroupName = "#6_Entry_Stops_Targets", Order = 48)]
        [NinjaScriptProperty]
        [Range(0, int.MaxValue)]
        public int pEntry_1_Qty
        {
            get; set;
        }
        
        [NinjaScriptProperty]
        [Display(Name="A_2_ProfTarget_Type",Description="ProfTarget_Type", GroupName="#6_Entry_Stops_Targets", Order=49)]
        public BelviNoLorraVel_ProfTrgt_Type ProfT_1_Currency
        { get; set; }
         
         
        /// <summary>
        /// The target is an int, so money or percent targets can only be whole numbers. The stop
        /// below is a double and can take fractions.
        /// </summary>
        [Display(Name="A_3_ProfTarget_#1",Description="ProfTarget_Ticks_or_Currency", GroupName="#6_Entry_Stops_Targets", Order=50)]   
        [NinjaScriptProperty]
        [Range(0, int.MaxValue)]
        public int pProfTrgt_1_Ticks
        { get; set;}  
        
        
        [NinjaScriptProperty]
        [Display(Name="A_4_StopLoss_Type",Description="StopLoss_Type", GroupName="#6_Entry_Stops_Targets", Order=51)]
        public BelviNoLorraVel_StopLoss_Type pStopLoss_Type
        { get; set; }    
        
        /// <summary>
        /// The value is read through pStopLoss_Type. A percent is entered as a fraction: 0.2 means
        /// 20%.
        /// </summary>
        [Display(Name="A_5_StopLoss_$_%_Ticks",Description="This Value Can Be Used On Ticks Currency Percent 0.2 that is 20%",
        GroupName="#6_Entry_Stops_Targets", Order=52)]
        [Range(0, int.MaxValue)]
        [NinjaScriptProperty]
        public double pStopLoss_Ticks
        { get; set; }
        
        /// <summary>
        /// One number with two roles: the profit in ticks that moves the stop to break-even, or a
        /// bar count for a trailing stop.
        /// </summary>
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="A_6_BE-Stop_Trigger/TrailStop_Bars",Description="Trigger Stop to Breakeven After ticks in Profit or can be used for trailstop bars", GroupName="#6_Entry_Stops_Targets", Order=53)]
        public double pBreakEven_stop
        { get; set;}  
         
        [Range(0, int.MaxValue)]
        [Display(Name="A_7_Lock_Profit_ticks",Description="Lock_Profit_ticks can only be used for the breakeven optino only ", GroupName="#6_Entry_Stops_Targets", Order=54)]
        [NinjaScriptProperty]
        private double pLock_Profit_Ticks
        { get; set;}
		
        /// <summary>
        /// Entry 2 uses the same fields as entry 1. Each field has its own prefix (b, and later c
        /// and e), so the stop, break-even and lock values must be kept in step by hand.
        /// </summary>
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="B_1_Entry_2_Qty",Description="Number_Of_Contract", GroupName="#7_Entry_Stops_Targets", Order=56)]
        public int pEntry_2_Qty
        { get; set; }
        
        [NinjaScriptProperty]
        [Display(Name="B_2_ProfTarget_Type",Description="ProfTarget_Type", GroupName="#7_Entry_Stops_Targets", Order=57)]
        public BelviNoLorraVel_ProfTrgt_Type  ProfT_2_Currency
        { get; set; }
        
        
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="B_3_ProfTarget_#2",Description="ProfTarget_Ticks_or_Currency", GroupName="#7_Entry_Stops_Targets", Order=58)]
        public int pProfTrgt_2_Ticks
        { get; set;}  
        
        [NinjaScriptProperty]
        [Display(Name="B_4_StopLoss_Type",Description="StopLoss_Type", GroupName="#7_Entry_Stops_Targets", Order=59)]
        public BelviNoLorraVel_StopLoss_Type bStopLoss_Type
        { get; set; }
        
        /// <summary>
        /// This stop's value is read through bStopLoss_Type, in the same way as pStopLoss_Ticks.
        /// </summary>
        [Display(Name="B_5_StopLoss_$_%_Ticks",Description="This Value Can Be Used On Ticks Currency Percent 0.2 that is 20%",
        GroupName="#7_Entry_Stops_Targets", Order=60)]
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        public double bStopLoss_Ticks
        { get; set; }
        
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="B_6_BE-Stop_Trigger/TrailStop_Bars",Description="Trigger Stop to Breakeven After ticks in Profit or can be used for trailstop bars", GroupName="#7_Entry_Stops_Targets", Order=61)]
        public double bBreakEven_stop
        { get; set;}  
        
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="B_7_Lock_Profit_ticks",Description="Lock_Profit_ticks can only be used for the breakeven optino only ", GroupName="#7_Entry_Stops_Targets", Order=62)]
        private double bLock_Profit_Ticks
        { get; set;}
		
        
        /// <summary>
        /// Entry 3 block, with the Order running from 64 to 70.
        /// </summary>
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="C_1_Entry_3_Qty",Description="Number_Of_Contract", GroupName="#8_Entry_Stops_Targets", Order=64)]
        public int pEntry_3_Qty
        { get; set; }
        
        [NinjaScriptProperty]
        [Display(Name="C_2_ProfTarget_Type",Description="ProfTarget_Type", GroupName="#8_Entry_Stops_Targets", Order=65)]
        public BelviNoLorraVel_ProfTrgt_Type ProfT_3_Currency
        { get; set; }
        
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="C_3_ProfTarget_#3",Description="ProfTarget_Ticks_or_Currency", GroupName="#8_Entry_Stops_Targets", Order=66)]
        public int pProfTrgt_3_Ticks
        { get; set;}  
        
        [Display(Name="C_4_StopLoss_Type",Description="StopLoss_Type", GroupName="#8_Entry_Stops_Targets", Order=67)]
        [NinjaScriptProperty]
        public BelviNoLorraVel_StopLoss_Type cStopLoss_Type
        { get; set; }
        
        /// <summary>
        /// This stop's value is read through cStopLoss_Type. Percent is entered as a fraction here
        /// too.
        /// </summary>
        [Display(Name="C_5_StopLoss_$_%_Ticks",Description="This Value Can Be Used On Ticks Currency Percent 0.2 that is 20%",
        GroupName="#8_Entry_Stops_Targets", Order=68)]
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        public double cStopLoss_Ticks
        { get; set; }
        
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="C_6_BE-Stop_Trigger/TrailStop_Bars",Description="Trigger Stop to Breakeven After ticks in Profit or can be used for trailstop bars", GroupName="#8_Entry_Stops_Targets", Order=69)]
        public double cBreakEven_stop
        { get; set;}  
        
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="C_7_Lock_Profit_ticks",Description="Lock_Profit_ticks can only be used for the breakeven optino only ", GroupName="#8_Entry_Stops_Targets", Order=70)]
        private double cLock_Profit_Ticks
        { get; set;}
		
        
        /// <summary>
        /// Entry 4 block, with the Order running from 72 to 78. Its stop fields use the e prefix,
        /// not d.
        /// </summary>
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="D_1_Entry_4_Qty",Description="Number_Of_Contract", GroupName="#9_Entry_Stops_Targets", Order=72)]
        public int pEntry_4_Qty
        { get; set; }
        
        [NinjaScriptProperty]
        [Display(Name="D_2_ProfTarget_Type",Description="ProfTarget_Type", GroupName="#9_Entry_Stops_Targets", Order=73)]
        public BelviNoLorraVel_ProfTrgt_Type  ProfT_4_Currency
        { get; set; }
        
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="D_3_ProfTarget_#4",Description="ProfTarget_Ticks_or_Currency", GroupName="#9_Entry_Stops_Targets", Order=74)]
        public int pProfTrgt_4_Ticks
        { get; set;}  
        
        
        [NinjaScriptProperty]
        [Display(Name="D_4_StopLoss_Type",Description="StopLoss_Type", GroupName="#9_Entry_Stops_Targets", Order=75)]
        public BelviNoLorraVel_StopLoss_Type eStopLoss_Type
        { get; set; }
        
        
        /// <summary>
        /// This stop's value is read through eStopLoss_Type.
        /// </summary>
        [Display(Name="D_5_StopLoss_$_%_Ticks",Description="This Value Can Be Used On Ticks Currency Percent 0.2 that is 20%",
        GroupName="#9_Entry_Stops_Targets", Order=76)]
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        public double eStopLoss_Ticks
        { get; set; }
        
        [NinjaScriptProperty]
        [Display(Name="D_6_BE-Stop_Trigger/TrailStop_Bars",Description="Trigger Stop to Breakeven After ticks in Profit or can be used for trailstop bars", GroupName="#9_Entry_Stops_Targets", Order=77)]
		[Range(0, int.MaxValue)]
        public double eBreakEven_stop
        { get; set;}  
        
        [NinjaScriptProperty]
		[Range(0, int.MaxValue)]
        [Display(Name="E_7_Lock_Profit_ticks",Description="Lock_Profit_ticks can only be used for the breakeven optino only ", GroupName="#9_Entry_Stops_Targets", Order=78)]
        private double eLock_Profit_Ticks
        { get; set;}
        #endregion  EntryParameters
        
        
        #region  PnL_and_TrailPnL_settings
        [Display(Name="00_Extra_Profit", Description="DailyMaxGain_ON/OFF",GroupName="D#10_Daily_PnL_Limit",Order=79)]
		[NinjaScriptProperty]
		public bool extra_PnL
        { get; set; }
		
        [Display(Name="01_Use Daily ProfitLimt", Description="DailyMaxGain_ON/OFF",GroupName="D#10_Daily_PnL_Limit",Order=80)]
        [NinjaScriptProperty]
        public bool pDailyMaxGain_On
        { get; set;}
        
        
        [Display(Name="02_Daily ProfitLimt", Description="DailyMaxGain",GroupName="D#10_Daily_PnL_Limit",Order=81)]
        [NinjaScriptProperty]
        [Range(0, double.MaxValue)]
        public double pDailyMaxGain_Amt
        { get; set;}
        
        
        /// <summary>
        /// Both limits are entered as positive amounts, since the range starts at 0. This switch
        /// decides whether the loss amount below is used.
        /// </summary>
        [Display(Name="03_Use Daily LossLimt", Description="DailyMaxLoss_ON/OFF",GroupName="D#10_Daily_PnL_Limit",Order=82)]
        [NinjaScriptProperty]
        public bool pDailyMaxLoss_On
        { get; set;}
        

        
        
        [Display(Name="04_Daily LossLimt", Description="DailyMaxLoss",GroupName="D#10_Daily_PnL_Limit",Order=83)]
        [NinjaScriptProperty]
        [Range(0, double.MaxValue)]
        public double pDailyMaxLoss_Amt
        { get; set;}
        
		
		/// <summary>
		/// These switches share the "D#10_Daily_PnL_Limit" group with the fixed limits. Order 84
		/// and 85 place them after the loss amount.
		/// </summary>
		[Display(Name="05_Trail_PnL On/Off", GroupName="D#10_Daily_PnL_Limit",Order=84)]
		[NinjaScriptProperty]
		public bool UseTrailingPnL_Loss
		{get; set;}
		
		
		[Display(Name="06_Trail_PnL reset on time", GroupName="D#10_Daily_PnL_Limit",Order=85)]
		[NinjaScriptProperty]
		public bool Trailing_PnL_TIME_ON
		{get; set;}
		
		/// <summary>
		/// Both break-even PnL entries use Order 17, so their order in the grid does not come from
		/// Order.
		/// </summary>
		[Display(Name="Use BreakEven PnL", GroupName="E#11_BreakEven_PnL",Order=17)]
		[NinjaScriptProperty]
		private bool UseBreakEvenPnL
		{get; set;}
        
		[Display(Name="BreakEven PnL Amount", GroupName="E#11_BreakEven_PnL",Order=17)]
		[NinjaScriptProperty]
		private double BreakEvenPnLAmount
		{get; set;}
        
		#region  BACKTESTING_ONLY
		/// <summary>
		/// Backtesting, Longs and Shorts are grouped for testing. The descriptions state that the
		/// direction switches are for backtesting only.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Backtesting On/Off", Description="Backtesting", Order=1, GroupName="E#12_backtesting_ONLY")]
		public bool Backtesting
		{ get; set;}
		
		[NinjaScriptProperty]
		[Display(Name="Long On/Off", Description="Long On/Off for backtesting use ONLY", Order=2, GroupName="E#12_backtesting_ONLY")]
		public bool Longs
		{get; set;}
		
		/// <summary>
		/// This description uses the same text as the Long switch. The property name is the
		/// reliable guide.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name="Short On/Off", Description="Long On/Off for backtesting use ONLY", Order=3, GroupName="E#12_backtesting_ONLY")]
		public bool Shorts
		{get; set;}
		#endregion BackTesting_Area
		
		


		#region PL_BOX
        /// <summary>
        /// Orders 85 and 86 also appear in other groups. Order only sorts inside one GroupName.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name="1_Switch_Control_Buttons",Description="Switch_Control_Buttons",GroupName="P/L_BOX_Sizing & Colors",Order=85)]
        public BelviNoLorraVel_switch_buttons switchbutton
        { get; set; }
        
        
        [Display(Name="2_P/L_BOX_Color",Description="switch_color", GroupName="P/L_BOX_Sizing & Colors", Order=86)]   
        [NinjaScriptProperty]
		public BelviNoLorraVel_PL_BOX_SIZE PL_BOX
        { get; set;}   
		#endregion PL_BOX 
		
		#region  others
		/// <summary>
		/// Size settings for the panel boxes and the time-and-sales display, in the same group as
		/// the switches above.
		/// </summary>
		[Display(Name="3_P/L_BOX_SIZE",Description="changing the size of the P/L BOX on the chart", GroupName="P/L_BOX_Sizing & Colors", Order=86)]
		[NinjaScriptProperty]
		private int fontsize_BOX
		{get; set;}
		
		[Display(Name="4_POP_UP_MSG_SIZE",Description="DAILY_GOALS_BOX_SIZE", GroupName="P/L_BOX_Sizing & Colors", Order=87)]
		[NinjaScriptProperty]
		private int  POP_UP_BOX
		{get; set;}    
        
		
		[Display(Name="5_T&S_Size",Description="DAILY_GOALS_BOX_SIZE", GroupName="P/L_BOX_Sizing & Colors", Order=88)]
        [NinjaScriptProperty]
		private int  TS_Size
		{get; set;}
        #endregion others
        #endregion EntryTargetAndStops
        
        
        #region POP_UP_Msg_await roder fils
        /// <summary>
        /// Trailing PnL amount and gain switch, kept in their own "11PnL options" group.
        /// </summary>
        [NinjaScriptProperty]
        [Display(Name="Trailing_PnL_Amount", GroupName="11PnL options", Order=1)] 
		private double Trailing_PnL_Value
		{get; set;}
        
		[Display(Name="TrailingPnL_Gain", GroupName="11PnL options", Order=2)]
		[NinjaScriptProperty]
		private bool UseTrailingPnL_Gain
		{get; set;}
        #endregion POP_UP_Msg_await roder fils
    
       
    }
    
}
