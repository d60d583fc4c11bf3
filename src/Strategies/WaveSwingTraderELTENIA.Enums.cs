#region Using declarations
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
#endregion


/// <summary>
/// Where the control buttons go on the chart panel: Left or Right places their grid on that side;
/// ON and OFF place none. Its values are read by name, so renaming one changes what the settings
/// show.
/// </summary>
public enum BelviNoLorraVel_switch_buttons
{
    ON, OFF, Left, Right
}



/// <summary>
/// How a profit target value is read: as ticks, as a currency amount or as a percent.
/// </summary>
public enum BelviNoLorraVel_ProfTrgt_Type
{
    tick, money, Percent, Ticks, Currency, Pips, VWAP_PrftTrgt_level_1, VWAP_PrftTrgt_level_2
}

/// <summary>
/// How a stop value is read. The first three members match the target type. Add new members at the
/// end so the positions of the existing ones stay the same.
/// </summary>
public enum BelviNoLorraVel_StopLoss_Type
{
    tick, money, Percent, Bar_1_Min, Bar_2_Min, Bar_3_Min, Bar_4_Min, Bar_5_Min,
    Bar_6_Min, Bar_7_Min, Bar_8_Min, Bar_9_Min, Bar_10_Min, Bar_11_Min, Bar_12_Min,
    Bar_13_Min, Bar_14_Min,
    Bar_15_Min, Bar_16_Min, Bar_17_Min, Bar_18_Min, Bar_19_Min, Bar_20_Min, Bar_21_Min,
    StopLoss_Ticks, StopLoss_Pips, TrailStop_Ticks, TrailStop_Pips, TrailStop_Percent, TrailStop_by_Bar,
    BreakEven_Stop, EMA_Trailing_Stop, StepMA_Trailing_Stop, VWAP_Trailing_Stop
}

public enum BelviNoLorraVel_Scaling_Type
{
    YES, NO
}

public enum BelviNoLorraVel_EntryOrder_Type
{
    Market, Limit
}

public enum BelviNoLorraVel_PL_BOX_SIZE
{
    ON, OFF, SMALL, White
}

/// <summary>
/// The automated entry rule: the indicators that must agree, joined by "_Plus_" ("Dchannl" is
/// "Dchannel"). No_Trade, the default, enters nothing.
/// </summary>
public enum WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe
{
    No_Trade, EMA_Alone, VWAP_Alone, TrendLine_Alone, OpenRange_Alone, Breakout_Alone, StpMA_Blue_Red_Line,
    Breakout_Plus_VWAP, Dchannel_Plus_CCI, Dchannel_Plus_EMA, Dchannel_Plus_EMA_Plus_OpenRange,
    Dchannel_Plus_EMA_Plus_TrendLine, Dchannel_Plus_OpenRange, Dchannel_Plus_OpenRange_Plus_CCI,
    Dchannel_Plus_OpenRange_Plus_StpMA, Dchannel_Plus_StpMA, Dchannel_Plus_TrendLine, Dchannel_Plus_TrendLine_Plus_CCI,
    Dchannel_Plus_TrendLine_Plus_StpMA, Dchannl_Plus_Breakout, Dchannl_Plus_StepMA_Plus_Breakout,
    Dchannl_Plus_StepMA_Plus_VWAP, Dchannl_Plus_StepMA_Plus_Volume, Dchannl_Plus_TrendLine_Plus_Breakout,
    Dchannl_Plus_TrendLine_Plus_VWAP, Dchannl_Plus_TrendLine_Plus_Volume, Dchannl_Plus_VWAP, Dchannl_Plus_Volume
}

/// <summary>
/// The automated exit rule, named like the entry rules; No_Exit, the default, closes nothing and
/// StpMA_Alone_Yellow closes when the StepMA leaves the position's direction.
/// </summary>
public enum WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe
{
    No_Exit, StpMA_Alone_Yellow, EMA_Alone, VWAP_Alone, TrendLine_Alone, OpenRange_Alone, Breakout_Alone, StpMA_Blue_Red_Line,
    Breakout_Plus_VWAP, Dchannel_Plus_CCI, Dchannel_Plus_EMA, Dchannel_Plus_EMA_Plus_OpenRange,
    Dchannel_Plus_EMA_Plus_TrendLine, Dchannel_Plus_OpenRange, Dchannel_Plus_OpenRange_Plus_CCI,
    Dchannel_Plus_OpenRange_Plus_StpMA, Dchannel_Plus_StpMA, Dchannel_Plus_TrendLine, Dchannel_Plus_TrendLine_Plus_CCI,
    Dchannel_Plus_TrendLine_Plus_StpMA, Dchannl_Plus_Breakout, Dchannl_Plus_StepMA_Plus_Breakout,
    Dchannl_Plus_StepMA_Plus_VWAP, Dchannl_Plus_StepMA_Plus_Volume, Dchannl_Plus_TrendLine_Plus_Breakout,
    Dchannl_Plus_TrendLine_Plus_VWAP, Dchannl_Plus_TrendLine_Plus_Volume, Dchannl_Plus_VWAP, Dchannl_Plus_Volume
}

/// <summary>Which session the VWAP covers: the trading session, Start_VWAP to End_VWAP, or each enabled trading session.</summary>
public enum ELTENIA_VWAP
{
    Full_Session, Custom_Hours, Use_Trading_Sessions
}

/// <summary>Which bar-colouring indicator is charted: ELTENIASuperTrend, DChannelTWST or WIBXindicator.</summary>
public enum WvDonchianTrendMode_Indicator_Mode
{
    SuperTrend, Dchannel, Normal_Donchian_Channel_Indicator
}

/// <summary>The SuperTrend's moving average (WTWSTMovingAverageType).</summary>
public enum WvTWSTLorraVel_Trend_Type
{
    SMA, WMA, VWMA, TEMA, HMA, EMA, VMA, TMA
}

/// <summary>The SuperTrend's offset: SMA is the plain average true range (WTWSTSuperTrendMode.ATR).</summary>
public enum WvTWSTLorraVel_ATR_Type
{
    SMA, Adaptive
}

/// <summary>The series the SuperTrend is computed from.</summary>
public enum WvSuperTrend_Type_Input_Data
{
    Close, Open, High, Low, Median, Typical, Weighted
}

/// <summary>The Donchian channel's trend mode (TDmamaDonchianTrendMode).</summary>
public enum WvDonchianTrendMode_Tyoe
{
    Fast, Slow, Default, Composite
}

/// <summary>The series the Donchian channel is computed from.</summary>
public enum WvDonchianTrendMode_input_data_Tyoe
{
    Close, Open, High, Low, Median, Typical, Weighted, High_Low
}

/// <summary>
/// OnExecutionUpdate places the stop and target as orders on each fill when the leg's stop or target
/// type is the first member of its enum (tick).
/// </summary>
public static class globalConst
{
    public const int __Fixed = 0;
}

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class WaveSwingTraderELTENIA : Strategy
    {
    }    
}
