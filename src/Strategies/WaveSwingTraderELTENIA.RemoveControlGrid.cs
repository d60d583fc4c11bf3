/*
 * Tears down the strategy's chart controls: each button hosted in myGrid is taken out of the grid,
 * loses its click subscription and has its field cleared, while items placed in the chart window's
 * main menu are removed and unsubscribed but keep their field references. Before finishing it
 * copies the four quantity selectors' values into the pEntry quantity fields, and when the
 * strategy is terminating it also stops and releases the timer. All of this happens only while
 * myGrid is non-null, so a missing grid skips the menu, quantity and timer steps as well.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Threading;
using NinjaTrader.Cbi;
using NinjaTrader.CQG.ProtoBuf;
using NinjaTrader.Data;
using NinjaTrader.Data.Historical;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.SuperDom;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class WaveSwingTraderELTENIA : Strategy
    {
		private void RemoveControlGrid()
		{
			// Nothing here clears myGrid itself, so repeated calls enter this block again; the
			// per-control null checks and cleared fields keep the grid-button steps from
			// repeating.
			if (myGrid != null)
			{
				if (Remove_Buttons != null)
				{
					myGrid.Children.Remove(Remove_Buttons);
					// A newly built delegate still detaches the earlier subscription because
					// delegates compare equal by target and method, so the removed button no
					// longer calls into this strategy.
					Remove_Buttons.Click -= new RoutedEventHandler(Remove_ButtonsClick);
					// Clearing the field marks the button as gone, so a second call skips this
					// block.
					Remove_Buttons = null;
				}
							
				if (btnExitTrades != null)
				{
					myGrid.Children.Remove(btnExitTrades);
					btnExitTrades.Click -= new RoutedEventHandler(btnExitTradesClick);
					btnExitTrades = null;
				}

				if (autoButton != null)
				{
					// autoButton and Indi_Exit share OnButtonClick, so each removal detaches only
					// its own subscription.
					myGrid.Children.Remove(autoButton);
					autoButton.Click -= new RoutedEventHandler(OnButtonClick);
					autoButton = null;
				}
				
				if (Scaling != null)
				{
					myGrid.Children.Remove(Scaling);
					Scaling.Click -= new RoutedEventHandler(ScalingClick);
					Scaling = null;
				}
				if (ReversTrade != null)
				{
					myGrid.Children.Remove(ReversTrade);
					ReversTrade.Click -= new RoutedEventHandler(ReversTradeClick);
					ReversTrade = null;
				}
				if (BEvenStop != null)
				{
					myGrid.Children.Remove(BEvenStop);
					BEvenStop.Click -= new RoutedEventHandler(BEvenStopClick);
					BEvenStop = null;
				}
				
				if (Close_1 != null)
				{
					myGrid.Children.Remove(Close_1);
					Close_1.Click -= new RoutedEventHandler(Close_1Click);
					Close_1 = null;
				}
				if (Close_2 != null)
				{
					myGrid.Children.Remove(Close_2);
					Close_2.Click -= new RoutedEventHandler(Close_2Click);
					Close_2 = null;
				}
				if (Close_3 != null)
				{
					myGrid.Children.Remove(Close_3);
					Close_3.Click -= new RoutedEventHandler(Close_3Click);
					Close_3 = null;
				}
				if (Close_4 != null)
				{
					myGrid.Children.Remove(Close_4);
					Close_4.Click -= new RoutedEventHandler(Close_4Click);
					Close_4 = null;
				}

				if (Indi_Exit != null)
				{
					myGrid.Children.Remove(Indi_Exit);
					Indi_Exit.Click -= new RoutedEventHandler(OnButtonClick);
					Indi_Exit = null;
				}

				if (btnBUYTrades != null)
				{
					myGrid.Children.Remove(btnBUYTrades);
					btnBUYTrades.Click -= new RoutedEventHandler(btnBUYTradesClick);
					btnBUYTrades = null;
				}
				if (btnSELLTrades != null)
				{
					myGrid.Children.Remove(btnSELLTrades);
					btnSELLTrades.Click -= new RoutedEventHandler(btnSELLTradesClick);
					btnSELLTrades = null;
				}
				
				if (MbtnBUYTrades != null)
				{
					myGrid.Children.Remove(MbtnBUYTrades);
					MbtnBUYTrades.Click -= new RoutedEventHandler(MbtnBUYTradesClick);
					MbtnBUYTrades = null;
				}
				if (MbtnSELLTrades != null)
				{
					myGrid.Children.Remove(MbtnSELLTrades);
					MbtnSELLTrades.Click -= new RoutedEventHandler(MbtnSELLTradesClick);
					MbtnSELLTrades = null;
				}
				
				// Menu items are removed and unsubscribed but their fields are not cleared, so a
				// later call repeats these steps for them.
				if (btnTS != null)
				{
					chartWindow.MainMenu.Remove(btnTS);
					btnTS.Click -= new RoutedEventHandler(btnTSClick);
				}
				if (TIME_ON_OFF != null)
				{
					chartWindow.MainMenu.Remove(TIME_ON_OFF);
					TIME_ON_OFF.Click -= new RoutedEventHandler(TIME_ON_OFFClick);
				}
				
				if (Daily_PLT != null)
				{
					chartWindow.MainMenu.Remove(Daily_PLT);
					Daily_PLT.Click -= new RoutedEventHandler(Daily_PLTClick);
				}
				if (Daily_LOSS != null)
				{
					chartWindow.MainMenu.Remove(Daily_LOSS);
					Daily_LOSS.Click -= new RoutedEventHandler(Daily_LOSSClick);
				}

				if (Manually_trades != null)
				{
					chartWindow.MainMenu.Remove(Manually_trades);
					Manually_trades.Click -= new RoutedEventHandler(Manually_tradesClick);
				}

				if (btnEntries != null)
				{
					chartWindow.MainMenu.Remove(btnEntries);
					btnEntries.Click -= new RoutedEventHandler(btnEntriesClick);
				}
				
				if (btnStrategySettings != null)
				{
					chartWindow.MainMenu.Remove(btnStrategySettings);
					btnStrategySettings.Click -= new RoutedEventHandler(btnStrategySettingsClick);
				}
				
				// The quantity controls have no click handler to detach; they are only taken out
				// of the menu.
				if (myQuantityUpDown1 != null)
				{
					chartWindow.MainMenu.Remove(myQuantityUpDown1);
				}
				if (myQuantityUpDown2 != null)
				{
					chartWindow.MainMenu.Remove(myQuantityUpDown2);
				}
				if (myQuantityUpDown3 != null)
				{
					chartWindow.MainMenu.Remove(myQuantityUpDown3);
				}
				if (myQuantityUpDown4 != null)
				{
					chartWindow.MainMenu.Remove(myQuantityUpDown4);
				}

				// Only the first control is checked before all four values are copied; the
				// controls are still readable here after leaving the menu.
				if (myQuantityUpDown1 != null) //if the button exists
				{
					// Dispatcher.Invoke blocks until the delegate has run, so the pEntry fields
					// hold the controls' values once the call returns.
					Dispatcher.Invoke(new Action(() => 
					{
						pEntry_1_Qty = myQuantityUpDown1.Value;
						pEntry_2_Qty = myQuantityUpDown2.Value;
						pEntry_3_Qty = myQuantityUpDown3.Value;
						pEntry_4_Qty = myQuantityUpDown4.Value;
					
					}));
				}

				// In every other state the timer is left running, so only the terminating teardown
				// stops it.
				if (State == State.Terminated)
				{
					if (myTimer != null)
					{
						// Disabling stops further Elapsed events before the handler is detached
						// and the field cleared.
						myTimer.Enabled = false;
						myTimer.Elapsed -= new System.Timers.ElapsedEventHandler(TimerEventProcessor);
						myTimer = null;
					};
				};
			}
		}


    }
}
