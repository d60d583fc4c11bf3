/*
 * Turns entry fills into protective exit orders and clears order references once orders are done.
 * NinjaTrader calls OnExecutionUpdate for each fill. Four parallel blocks compare the filled order
 * with the entry references entryOrder to entryOrder4, add the fill to sumFilled, and submit
 * stop-market and limit exits priced from the order's average fill price. Those four blocks share
 * the one sumFilled counter, which each block zeroes only when its own order is complete. A final
 * section nulls a group's stop and target references as soon as either of that group's exit orders
 * fills or part-fills.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Timers;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Core.Attributes;
using NinjaTrader.Core.DataAnnotations;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class WaveSwingTraderELTENIA : Strategy
    {
        /// <summary>
        /// Runs once per execution, so one entry order of several contracts can arrive here several
        /// times. Each block reads the order's cumulative Filled and AverageFillPrice rather than
        /// this single execution's quantity and price, so every exit it submits covers everything
        /// filled so far. The blocks are independent ifs, not else-ifs, and each one checks its own
        /// reference, so only the block whose reference equals execution.Order acts.
        /// </summary>
        protected override void OnExecutionUpdate(Execution execution, string executionId, double price, int quantity, MarketPosition marketPosition, string orderId, DateTime time)
        {
            // Execution[0].Order == entryOrder[0]
            if (entryOrder != null && entryOrder == execution.Order)
            {
                // Three states count as a fill. A cancelled order also counts when some contracts
                // filled before the cancel, so that the counter and the reset below still account
                // for those contracts.
                if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled || (execution.Order.OrderState == OrderState.Cancelled && execution.Order.Filled > 0))
                {
                    // Adds this execution's own quantity, not the cumulative Filled. For example,
                    // a 3-contract order that fills 1 then 2 gives sumFilled 1 and then 3,
                    // matching Filled on the last execution. The counter is shared by all four
                    // entry blocks.
                    sumFilled += execution.Quantity;

                    // While the order is still part-filled, exits are submitted for the quantity
                    // filled so far. They use the same signal names and fromEntrySignal as the
                    // full-fill branch below, so later calls resubmit the same named exits with a
                    // larger quantity.
                    if (execution.Order.OrderState == OrderState.PartFilled)
                    {
                        // A stop is placed here only when the stop type equals
                        // globalConst.__Fixed. With any other type this method submits no stop for
                        // entry 1.
                        if (pStopLoss_Type == globalConst.__Fixed)
                        {
                            // The arguments are bars series 0, live until cancelled, the
                            // cumulative filled quantity and the stop price. The stop sits
                            // pStopLoss_Ticks ticks below the average fill. For example, a fill at
                            // 4500.00 with 8 ticks of 0.25 gives 4498.00. Each of the six calls is
                            // gated on the same pEntry_1_Qty > 0 test and tied by its last
                            // argument to a different entry signal name. Each call overwrites
                            // stopOrder, so after the six calls it holds the order returned by the
                            // last one.
                            if (pEntry_1_Qty > 0) { stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize)), @"LStop_#1", @"LE1"); }

                            if (pEntry_1_Qty > 0) { stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize)), @"LT2_Stop_#1", @"TLE1"); }

                            if (pEntry_1_Qty > 0) { stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize)), @"LM_Stop_#1", @"LM_E1"); }

                            // Short stops are mirrored above the fill. With the same 4500.00 fill,
                            // 8 ticks and 0.25 tick size, the stop is 4502.00.
                            if (pEntry_1_Qty > 0) { stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize)), @"S_Stop_#1", @"SE1"); }

                            if (pEntry_1_Qty > 0) { stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize)), @"ST2_Stop_#1", @"TSE1"); }

                            if (pEntry_1_Qty > 0) { stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize)), @"SM_Stop_#1", @"SM_E1"); }
                        }

                        // Profit targets follow the same rule: they are placed only when
                        // ProfT_1_Currency equals globalConst.__Fixed, and they are sized by the
                        // cumulative fill.
                        if (ProfT_1_Currency == globalConst.__Fixed)
                        {
                            // The long target is pProfTrgt_1_Ticks ticks above the average fill.
                            // For example, 16 ticks of 0.25 above 4500.00 gives 4504.00. As with
                            // the stops, targetOrder ends up holding the return value of the last
                            // of the six calls.
                            if (pEntry_1_Qty > 0) { targetOrder = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize)), @"LTarget_#1", @"LE1"); }

                            if (pEntry_1_Qty > 0) { targetOrder = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize)), @"LT2_Target_#1", @"TLE1"); }

                            if (pEntry_1_Qty > 0) { targetOrder = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize)), @"LM_Target_#1", @"LM_E1"); }

                            // Short targets sit below the fill. The same numbers give 4496.00.
                            if (pEntry_1_Qty > 0) { targetOrder = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize)), @"STarget_#1", @"SE1"); }

                            if (pEntry_1_Qty > 0) { targetOrder = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize)), @"ST2_Target_#1", @"TSE1"); }

                            if (pEntry_1_Qty > 0) { targetOrder = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize)), @"SM_Target_#1", @"SM_E1"); }
                        }
                    }
                    else if (execution.Order.OrderState == OrderState.Filled && sumFilled == execution.Order.Filled)
                    {
                        // This branch is reached only when the order is fully filled and the
                        // shared counter equals the order's Filled. If earlier executions were
                        // missed, or the counter holds another entry's contracts, the counts
                        // differ: no exits are submitted here and the reset below is skipped too.
                        // A Cancelled order with partial fills takes neither branch, so no new
                        // exits are placed for it, although the reset below can still run.
                        if (pStopLoss_Type == globalConst.__Fixed)
                        {
                            if (pEntry_1_Qty > 0) { stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize)), @"LStop_#1", @"LE1"); }

                            if (pEntry_1_Qty > 0) { stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize)), @"LT2_Stop_#1", @"TLE1"); }

                            if (pEntry_1_Qty > 0) { stopOrder = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pStopLoss_Ticks * TickSize)), @"LM_Stop_#1", @"LM_E1"); }

                            if (pEntry_1_Qty > 0) { stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize)), @"S_Stop_#1", @"SE1"); }

                            if (pEntry_1_Qty > 0) { stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize)), @"ST2_Stop_#1", @"TSE1"); }

                            if (pEntry_1_Qty > 0) { stopOrder = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pStopLoss_Ticks * TickSize)), @"SM_Stop_#1", @"SM_E1"); }
                        }

                        if (ProfT_1_Currency == globalConst.__Fixed)
                        {
                            if (pEntry_1_Qty > 0) { targetOrder = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize)), @"LTarget_#1", @"LE1"); }

                            if (pEntry_1_Qty > 0) { targetOrder = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize)), @"LT2_Target_#1", @"TLE1"); }

                            if (pEntry_1_Qty > 0) { targetOrder = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_1_Ticks * TickSize)), @"LM_Target_#1", @"LM_E1"); }

                            if (pEntry_1_Qty > 0) { targetOrder = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize)), @"STarget_#1", @"SE1"); }

                            if (pEntry_1_Qty > 0) { targetOrder = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize)), @"ST2_Target_#1", @"TSE1"); }

                            if (pEntry_1_Qty > 0) { targetOrder = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_1_Ticks * TickSize)), @"SM_Target_#1", @"SM_E1"); }
                        }
                    }

                    // Reset if filled
                    if (execution.Order.OrderState != OrderState.PartFilled && sumFilled == execution.Order.Filled)
                    {
                        // Dropping the reference makes later executions of this order stop
                        // matching this block. This happens once the order is Filled, or Cancelled
                        // after a partial fill, and the counter agrees with Filled.
                        entryOrder = null;
                        // Zeroing sumFilled readies the shared counter for the next entry order,
                        // whichever block it belongs to.
                        sumFilled = 0;
                    }
                }
            }

            // Execution[0].Order == entryOrder2[0]
            if (entryOrder2 != null && entryOrder2 == execution.Order)
            {
                // The second entry repeats the first block's logic. It uses entryOrder2, the "#2"
                // and "…2" signal names, and the stopOrder_2 and targetOrder_2 fields.
                if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled || (execution.Order.OrderState == OrderState.Cancelled && execution.Order.Filled > 0))
                {
                    // This is the same counter the other entry blocks use. It is not a separate
                    // total for entry 2.
                    sumFilled += execution.Quantity;

                    // The part-fill path for entry 2 sizes its exits by the cumulative Filled, as
                    // entry 1 does.
                    if (execution.Order.OrderState == OrderState.PartFilled)
                    {
                        // Entry 2's stop type comes from bStopLoss_Type and its distance from
                        // bStopLoss_Ticks. Neither setting is shared with entry 1.
                        if (bStopLoss_Type == globalConst.__Fixed)
                        {
                            // The long stop is the average fill minus bStopLoss_Ticks times
                            // TickSize. Short stops add that distance instead. Every call is gated
                            // by pEntry_2_Qty > 0.
                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize)), @"LStop_#2", @"LE2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize)), @"LT2_Stop_#2", @"TLE2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize)), @"LM_Stop_#2", @"LM_E2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize)), @"S_Stop_#2", @"SE2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize)), @"ST2_Stop_#2", @"TSE2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize)), @"SM_Stop_#2", @"SM_E2"); }
                        }

                        // Entry 2's targets are gated on ProfT_2_Currency and priced with
                        // pProfTrgt_2_Ticks: above the fill for longs, below it for shorts.
                        if (ProfT_2_Currency == globalConst.__Fixed)
                        {
                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize)), @"LTarget_#2", @"LE2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize)), @"LT2_Target_#2", @"TLE2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize)), @"LM_Target_#2", @"LM_E2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize)), @"STarget_#2", @"SE2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize)), @"ST2_Target_#2", @"TSE2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize)), @"SM_Target_#2", @"SM_E2"); }
                        }
                    }
                    else if (execution.Order.OrderState == OrderState.Filled && sumFilled == execution.Order.Filled)
                    {
                        // The full-fill path for entry 2 requires the Filled state and sumFilled
                        // equal to the order's Filled, as for entry 1.
                        if (bStopLoss_Type == globalConst.__Fixed)
                        {
                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize)), @"LStop_#2", @"LE2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize)), @"LT2_Stop_#2", @"TLE2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (bStopLoss_Ticks * TickSize)), @"LM_Stop_#2", @"LM_E2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize)), @"S_Stop_#2", @"SE2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize)), @"ST2_Stop_#2", @"TSE2"); }

                            if (pEntry_2_Qty > 0) { stopOrder_2 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (bStopLoss_Ticks * TickSize)), @"SM_Stop_#2", @"SM_E2"); }
                        }

                        // Entry 2's targets are resubmitted at the full filled quantity, priced
                        // from the final average fill.
                        if (ProfT_2_Currency == globalConst.__Fixed)
                        {
                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize)), @"LTarget_#2", @"LE2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize)), @"LT2_Target_#2", @"TLE2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_2_Ticks * TickSize)), @"LM_Target_#2", @"LM_E2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize)), @"STarget_#2", @"SE2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize)), @"ST2_Target_#2", @"TSE2"); }

                            if (pEntry_2_Qty > 0) { targetOrder_2 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_2_Ticks * TickSize)), @"SM_Target_#2", @"SM_E2"); }
                        }
                    }

                    // Reset if filled
                    if (execution.Order.OrderState != OrderState.PartFilled && sumFilled == execution.Order.Filled)
                    {
                        // The entry 2 reference is released and the shared counter zeroed, under
                        // the same completion test as entry 1.
                        entryOrder2 = null;
                        sumFilled = 0;
                    }
                }
            }

            // Execution[0].Order == entryOrder3[0]
            if (entryOrder3 != null && entryOrder3 == execution.Order)
            {
                // Entry 3 follows the same pattern with entryOrder3, the cStopLoss settings,
                // ProfT_3_Currency, pProfTrgt_3_Ticks and the "#3" and "…3" signal names.
                if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled || (execution.Order.OrderState == OrderState.Cancelled && execution.Order.Filled > 0))
                {
                    // Again this accumulates into the single shared counter.
                    sumFilled += execution.Quantity;

                    if (execution.Order.OrderState == OrderState.PartFilled)
                    {
                        // Entry 3's stops are placed only for the fixed type. The distance is
                        // cStopLoss_Ticks times TickSize from the average fill, and every call is
                        // gated by pEntry_3_Qty > 0.
                        if (cStopLoss_Type == globalConst.__Fixed)
                        {
                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize)), @"LStop_#3", @"LE3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize)), @"LT2_Stop_#3", @"TLE3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize)), @"LM_Stop_#3", @"LM_E3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize)), @"S_Stop_#3", @"SE3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize)), @"ST2_Stop_#3", @"TSE3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize)), @"SM_Stop_#3", @"SM_E3"); }
                        }

                        // Entry 3's targets use pProfTrgt_3_Ticks and are written to
                        // targetOrder_3, so the last call's return value remains in that field.
                        if (ProfT_3_Currency == globalConst.__Fixed)
                        {
                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize)), @"LTarget_#3", @"LE3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize)), @"LT2_Target_#3", @"TLE3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize)), @"LM_Target_#3", @"LM_E3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize)), @"STarget_#3", @"SE3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize)), @"ST2_Target_#3", @"TSE3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize)), @"SM_Target_#3", @"SM_E3"); }
                        }
                    }
                    else if (execution.Order.OrderState == OrderState.Filled && sumFilled == execution.Order.Filled)
                    {
                        // On a complete fill, entry 3's stops are resubmitted for the whole filled
                        // quantity.
                        if (cStopLoss_Type == globalConst.__Fixed)
                        {
                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize)), @"LStop_#3", @"LE3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize)), @"LT2_Stop_#3", @"TLE3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (cStopLoss_Ticks * TickSize)), @"LM_Stop_#3", @"LM_E3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize)), @"S_Stop_#3", @"SE3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize)), @"ST2_Stop_#3", @"TSE3"); }

                            if (pEntry_3_Qty > 0) { stopOrder_3 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (cStopLoss_Ticks * TickSize)), @"SM_Stop_#3", @"SM_E3"); }
                        }

                        // On a complete fill, entry 3's targets are resubmitted at the full
                        // quantity.
                        if (ProfT_3_Currency == globalConst.__Fixed)
                        {
                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize)), @"LTarget_#3", @"LE3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize)), @"LT2_Target_#3", @"TLE3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_3_Ticks * TickSize)), @"LM_Target_#3", @"LM_E3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize)), @"STarget_#3", @"SE3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize)), @"ST2_Target_#3", @"TSE3"); }

                            if (pEntry_3_Qty > 0) { targetOrder_3 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_3_Ticks * TickSize)), @"SM_Target_#3", @"SM_E3"); }
                        }
                    }

                    // Reset if filled
                    if (execution.Order.OrderState != OrderState.PartFilled && sumFilled == execution.Order.Filled)
                    {
                        // The entry 3 reference and the shared counter are cleared once the order
                        // is complete.
                        entryOrder3 = null;
                        sumFilled = 0;
                    }
                }
            }

            // Execution[0].Order == entryOrder4[0]
            if (entryOrder4 != null && entryOrder4 == execution.Order)
            {
                // Entry 4 follows the same pattern with entryOrder4. Its stop settings are named
                // eStopLoss_Type and eStopLoss_Ticks, and its exits go into stopOrder_4 and
                // targetOrder_4.
                if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled || (execution.Order.OrderState == OrderState.Cancelled && execution.Order.Filled > 0))
                {
                    // Entry 4's fill quantity is added to the shared sumFilled counter.
                    sumFilled += execution.Quantity;

                    if (execution.Order.OrderState == OrderState.PartFilled)
                    {
                        // Entry 4's stops are submitted only for the fixed stop type, sized by the
                        // cumulative filled quantity.
                        if (eStopLoss_Type == globalConst.__Fixed)
                        {
                            // The long stop is the average fill minus eStopLoss_Ticks times
                            // TickSize. The short stops in this group add that distance instead.
                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize)), @"LStop_#4", @"LE4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize)), @"LT2_Stop_#4", @"TLE4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize)), @"LM_Stop_#4", @"LM_E4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize)), @"S_Stop_#4", @"SE4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize)), @"ST2_Stop_#4", @"TSE4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize)), @"SM_Stop_#4", @"SM_E4"); }
                        }

                        // Entry 4's targets are gated on ProfT_4_Currency and priced with
                        // pProfTrgt_4_Ticks.
                        if (ProfT_4_Currency == globalConst.__Fixed)
                        {
                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize)), @"LTarget_#4", @"LE4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize)), @"LT2_Target_#4", @"TLE4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize)), @"LM_Target_#4", @"LM_E4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize)), @"STarget_#4", @"SE4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize)), @"ST2_Target_#4", @"TSE4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize)), @"SM_Target_#4", @"SM_E4"); }
                        }
                    }
                    else if (execution.Order.OrderState == OrderState.Filled && sumFilled == execution.Order.Filled)
                    {
                        // This is the complete-fill path for entry 4, with the same
                        // counter-equality condition as the other entries.
                        if (eStopLoss_Type == globalConst.__Fixed)
                        {
                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize)), @"LStop_#4", @"LE4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize)), @"LT2_Stop_#4", @"TLE4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitLongStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (eStopLoss_Ticks * TickSize)), @"LM_Stop_#4", @"LM_E4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize)), @"S_Stop_#4", @"SE4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize)), @"ST2_Stop_#4", @"TSE4"); }

                            if (pEntry_4_Qty > 0) { stopOrder_4 = ExitShortStopMarket(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (eStopLoss_Ticks * TickSize)), @"SM_Stop_#4", @"SM_E4"); }
                        }

                        // Entry 4's final targets are priced from the final average fill price.
                        if (ProfT_4_Currency == globalConst.__Fixed)
                        {
                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize)), @"LTarget_#4", @"LE4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize)), @"LT2_Target_#4", @"TLE4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitLongLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice + (pProfTrgt_4_Ticks * TickSize)), @"LM_Target_#4", @"LM_E4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize)), @"STarget_#4", @"SE4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize)), @"ST2_Target_#4", @"TSE4"); }

                            if (pEntry_4_Qty > 0) { targetOrder_4 = ExitShortLimit(0, true, execution.Order.Filled, (execution.Order.AverageFillPrice - (pProfTrgt_4_Ticks * TickSize)), @"SM_Target_#4", @"SM_E4"); }
                        }
                    }

                    // Reset if filled
                    if (execution.Order.OrderState != OrderState.PartFilled && sumFilled == execution.Order.Filled)
                    {
                        // Clearing entryOrder4 keeps later executions of that order from reaching
                        // this block. sumFilled returns to zero.
                        entryOrder4 = null;
                        sumFilled = 0;
                    }
                }
            }

            //
            // ExitStop logic
            //

            // Reset stop and target
            if ((stopOrder != null && stopOrder == execution.Order) || (targetOrder != null && targetOrder == execution.Order))
            {
                // A fill or part-fill of either the stop or the target clears both references of
                // group 1. The other exit order itself is not cancelled here. Other states, such
                // as a cancel, leave the references in place.
                if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled)
                {
                    // Only the order that each field last pointed to is matched above. Executions
                    // of the other exit orders in the group do not pass that test.
                    stopOrder = null;
                    targetOrder = null;
                }
            }
            // Group 2's stop and target references are cleared together, under the same rule as
            // group 1.
            if ((stopOrder_2 != null && stopOrder_2 == execution.Order) || (targetOrder_2 != null && targetOrder_2 == execution.Order))
            {
                // A partial exit fill is enough to drop both group 2 references.
                if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled)
                {
                    stopOrder_2 = null;
                    targetOrder_2 = null;
                }
            }
            // Group 3's exit references are cleared in the same way.
            if ((stopOrder_3 != null && stopOrder_3 == execution.Order) || (targetOrder_3 != null && targetOrder_3 == execution.Order))
            {
                if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled)
                {
                    stopOrder_3 = null;
                    targetOrder_3 = null;
                }
            }
            // Group 4's exit references are released in the same way. After that, executions of
            // those exits no longer match any test in this method.
            if ((stopOrder_4 != null && stopOrder_4 == execution.Order) || (targetOrder_4 != null && targetOrder_4 == execution.Order))
            {
                if (execution.Order.OrderState == OrderState.Filled || execution.Order.OrderState == OrderState.PartFilled)
                {
                    // Once both fields are null, this group's check short-circuits on every later
                    // execution until new exits are assigned.
                    stopOrder_4 = null;
                    targetOrder_4 = null;
                }
            }
        }
    }
}
