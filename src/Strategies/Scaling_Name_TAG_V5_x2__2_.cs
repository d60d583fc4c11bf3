#region Using declarations
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
#endregion


/// <summary>
/// Two-state switch for the control buttons on the chart panel. Its values are read by name, so
/// renaming ON or OFF changes what the settings show.
/// </summary>
public enum BelviNoLorraVel_switch_buttons
{
    ON, OFF
}



/// <summary>
/// How a profit target value is read: as ticks, as a currency amount or as a percent.
/// </summary>
public enum BelviNoLorraVel_ProfTrgt_Type
{
    tick, money, Percent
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
    Bar_15_Min, Bar_16_Min, Bar_17_Min, Bar_18_Min, Bar_19_Min, Bar_20_Min, Bar_21_Min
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
    ON, OFF
}

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class WaveSwingTraderELTENIA : Strategy
    {
        /// <summary>
        /// With no access modifier this member is private. It is not a NinjaScript parameter and is
        /// visible only inside this partial class.
        /// </summary>
        int Fast { get; set; }
            
    }    
}
