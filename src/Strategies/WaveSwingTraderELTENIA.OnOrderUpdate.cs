#region Using declarations
using System;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class WaveSwingTraderELTENIA : Strategy
    {

        /// <summary>
        /// Maps each entry order to one of four slots by the digit in its name; the long and short
        /// variants with the same digit share a slot, and any other name leaves every slot
        /// untouched.
        /// </summary>
        protected override void OnOrderUpdate(Order order, double limitPrice, double stopPrice, int quantity, int filled, double averageFillPrice,
            OrderState orderState, DateTime time, ErrorCode error, string nativeError)
        {
            // Assign all the necessary entry orders if names are matching
			if (order.Name == "LE1" || order.Name == "LM_E1" || order.Name == "TLE1" || order.Name == "SE1" || order.Name == "SM_E1" || order.Name == "TSE1")
            {
                // The slot is overwritten on every update, so it holds whichever order with a
                // matching name reported last.
                entryOrder = order;

                // On order cancellation we reset to null in order to allow further orders to be submitted
                if (order.OrderState == OrderState.Cancelled && order.Filled == 0)
                {
					// A cancelled order that had partly filled keeps its slot.
					entryOrder = null;
                    // sumFilled is shared by all four slots, so cancelling any one entry zeroes
                    // the count for the others too.
                    sumFilled =0;
                }

            }

			if (order.Name == "LE2" || order.Name == "LM_E2" || order.Name == "TLE2" || order.Name == "SE2" || order.Name == "SM_E2" || order.Name == "TSE2")
            {
                entryOrder2 = order;

                // On order cancellation we reset to null in order to allow further orders to be submitted
                if (order.OrderState == OrderState.Cancelled && order.Filled == 0)
                {
					entryOrder2 = null;
                    sumFilled=0;
                }

            }

			if (order.Name == "LE3" || order.Name == "LM_E3" || order.Name == "TLE3" || order.Name == "SE3" || order.Name == "SM_E3" || order.Name == "TSE3")

            {
                entryOrder3 = order;

                // On order cancellation we reset to null in order to allow further orders to be submitted
                if (order.OrderState == OrderState.Cancelled && order.Filled == 0)
                {
					entryOrder3 = null;
                    sumFilled=0;
                }

            }

			if (order.Name == "LE4" || order.Name == "LM_E4" || order.Name == "TLE4" || order.Name == "SE4" || order.Name == "SM_E4" || order.Name == "TSE4")

            {
                entryOrder4 = order;

                // On order cancellation we reset to null in order to allow further orders to be submitted
                if (order.OrderState == OrderState.Cancelled && order.Filled == 0)
                {
					entryOrder4 = null;
                    sumFilled=0;
                }

            }


        }			// protected override void OnOrderUpdate(Order order, double limitPrice, double stopPrice, int quantity, int filled, double averageFillPrice,	
	}
}
