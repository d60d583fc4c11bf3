/*
 * Handles the clicks on the strategy's chart toolbar buttons and checks whether the current time
 * falls in a trading session. The order buttons submit up to four managed market entries, named
 * LM_E1 to LM_E4 for long and SM_E1 to SM_E4 for short, limited by Entries and by the four
 * quantity fields that the quantity controls fill in. Each toggle button keeps its on or off state
 * in its caption and copies that state into a bool field, such as TIME_ON_OFFT, which
 * ExitOnSessionEnd reads. A timer sends each tick through TriggerCustomEvent to ExitOnSessionEnd,
 * which uses IsValidTradeTime to close the position outside the enabled sessions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class WaveSwingTraderELTENIA : Strategy
	{
       /// <summary>
       /// Submits entries in the direction opposite to the open position, using the same signal
       /// names and quantities as MbtnBUYTradesClick and MbtnSELLTradesClick. Nothing happens when
       /// the position is flat or when EquityOkayToTrade is false.
       /// </summary>
       private void ReversTradeClick(object sender, System.Windows.RoutedEventArgs e)
		{
			// A sender that is not a Button fails the cast and gives null, so the handler then
			// does nothing.
			var button = sender as System.Windows.Controls.Button; 
			if (button != null)
			{
	     		if (EquityOkayToTrade == true && (Position.MarketPosition == MarketPosition.Short))
				{ 
					// Entry 1 needs only a non-zero quantity, and entry n also needs Entries >= n.
					// For example, with Entries = 3 and quantities 2, 1, 0, 5, the handler submits
					// LM_E1 for 2 and LM_E2 for 1. It skips E3 because its quantity is 0 and skips
					// E4 because Entries is below 4.
					if(pEntry_1_Qty != 0)
					{
					 EnterLong(pEntry_1_Qty, "LM_E1");
					 }
					if(Entries >= 2 && pEntry_2_Qty != 0)
					{
					 EnterLong(pEntry_2_Qty, "LM_E2");
					 }
					if(Entries >= 3 && pEntry_3_Qty != 0)
					{
					 EnterLong(pEntry_3_Qty, "LM_E3");
					 }
					if(Entries >= 4 && pEntry_4_Qty != 0)
					{
					 EnterLong(pEntry_4_Qty, "LM_E4");
					 }
					// Leaves the handler once the long orders are submitted, so the long-position
					// check below is never reached in the same click.
					return;
					}
				// Mirrors the short branch: with a long position open, the four short entries are
				// submitted under the same Entries and quantity rules.
				if (EquityOkayToTrade == true && (Position.MarketPosition == MarketPosition.Long))
				{ 
					if(pEntry_1_Qty != 0)
					{
					 EnterShort(pEntry_1_Qty, "SM_E1");
					 }
					if(Entries >= 2 && pEntry_2_Qty != 0)
					{
					 EnterShort(pEntry_2_Qty, "SM_E2");
					 }
					if(Entries >= 3 && pEntry_3_Qty != 0)
					{
					 EnterShort(pEntry_3_Qty, "SM_E3");
					 }
					if(Entries >= 4 && pEntry_4_Qty != 0)
					{
					 EnterShort(pEntry_4_Qty, "SM_E4");
					 }
	        	}
            }
		}
		private void btnBUYTradesClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as System.Windows.Controls.Button; 
			if (button != null)
			{
	     		if (EquityOkayToTrade == true && Backtesting == false && Manually_trades_off == false && Position.MarketPosition == MarketPosition.Flat)
				{ 
					return;
					}
					return;
	        }
	        return;
		}
		private void btnSELLTradesClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as System.Windows.Controls.Button; 
			if (button != null)
			{
	     		if (EquityOkayToTrade == true && Backtesting == false && Manually_trades_off == false && Position.MarketPosition == MarketPosition.Flat)
				{ 
					return;
					}
					return;
	        }
	        return;
		}
		/// <summary>
		/// Submits the long entries when flat, or adds them to an existing long position.
		/// </summary>
		private void MbtnBUYTradesClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as System.Windows.Controls.Button; 
			if (button != null)
			{
				// Because of the parentheses, the equity and backtesting checks apply only to the
				// flat case. When the position is already long, the entries are submitted whatever
				// EquityOkayToTrade and Backtesting hold.
				if ((EquityOkayToTrade == true && Backtesting == false && (Position.MarketPosition == MarketPosition.Flat)) || (Position.MarketPosition == MarketPosition.Long))
				{
					if(pEntry_1_Qty != 0)
					{
					 EnterLong(pEntry_1_Qty, "LM_E1");
					 }
					if(Entries >= 2 && pEntry_2_Qty != 0)
					{
					 EnterLong(pEntry_2_Qty, "LM_E2");
					 }
					if(Entries >= 3 && pEntry_3_Qty != 0)
					{
					 EnterLong(pEntry_3_Qty, "LM_E3");
					 }
					if(Entries >= 4 && pEntry_4_Qty != 0)
					{
					 EnterLong(pEntry_4_Qty, "LM_E4");
					 }
				return;
				}
            }
		}
		private void MbtnSELLTradesClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as System.Windows.Controls.Button; 
			if (button != null)
			{
				// Same grouping as the buy handler: a short position passes on its own, and a flat
				// position also needs EquityOkayToTrade true and Backtesting false.
				if ((EquityOkayToTrade == true && Backtesting == false && (Position.MarketPosition == MarketPosition.Flat)) || (Position.MarketPosition == MarketPosition.Short))
				{
					if(pEntry_1_Qty != 0)
					{
					 EnterShort(pEntry_1_Qty, "SM_E1");
					 }
					if(Entries >= 2 && pEntry_2_Qty != 0)
					{
					 EnterShort(pEntry_2_Qty, "SM_E2");
					 }
					if(Entries >= 3 && pEntry_3_Qty != 0)
					{
					 EnterShort(pEntry_3_Qty, "SM_E3");
					 }
					if(Entries >= 4 && pEntry_4_Qty != 0)
					{
					 EnterShort(pEntry_4_Qty, "SM_E4");
					 }
				return;
	     			}
            	}
		}
		/// <summary>
		/// Toggles the extra-profit mode and recolours the button, Lime for on and Yellow for off.
		/// </summary>
		private void btnTSClick(object sender, System.Windows.RoutedEventArgs e)
		{ 
			
			
		var button = sender as System.Windows.Controls.Button; 
		if (button != null)
		{
			if (btnTS.Content == "Extra Profit-Off")
			{
				btnTS.Content = "Extra Profit-On";
				btnTS.Background = System.Windows.Media.Brushes.Lime;
				btnTS.Foreground = System.Windows.Media.Brushes.Black;
				btnTS.BorderBrush = System.Windows.Media.Brushes.White;
				// extraProfitOn is the flag that the rest of the strategy reads. Only this handler
				// changes it from the toolbar.
				extraProfitOn = true;
				}
	    	else
			{
				btnTS.Content = "Extra Profit-Off";
				// Turning the mode off removes every drawing with these tags, T&S0 to T&S16 plus
				// the three extra tags, before extraProfitOn is cleared.
				RemoveDrawObject("T&S0");
				RemoveDrawObject("T&S1");
				RemoveDrawObject("T&S2");
				RemoveDrawObject("T&S3");
				RemoveDrawObject("T&S4");
				RemoveDrawObject("T&S5");
				RemoveDrawObject("T&S6");
				RemoveDrawObject("T&S7");
				RemoveDrawObject("T&S8");
				RemoveDrawObject("T&S9");
				RemoveDrawObject("T&S10");
				RemoveDrawObject("T&S11");
				RemoveDrawObject("T&S12");
				RemoveDrawObject("T&S13");
				RemoveDrawObject("T&S14");
				RemoveDrawObject("T&S15");
				RemoveDrawObject("T&S16");
				RemoveDrawObject("tag144");
				RemoveDrawObject("tag145");
				RemoveDrawObject("BackgroundBoxTS");
				btnTS.Background = System.Windows.Media.Brushes.Yellow;
				btnTS.Foreground = System.Windows.Media.Brushes.Black;
				btnTS.BorderBrush = System.Windows.Media.Brushes.White;
				extraProfitOn = false;
				}
			}
		}
		private void TIME_ON_OFFClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as System.Windows.Controls.Button;
			if (button != null)
			{
				// The caption is the stored state. Any caption other than "Time-OFF" is treated as
				// on and switches to off.
				if (TIME_ON_OFF.Content == "Time-OFF")
				{
					TIME_ON_OFF.Content = "Time-ON";
					TIME_ON_OFF.Background = System.Windows.Media.Brushes.DeepPink;
					TIME_ON_OFF.Foreground = System.Windows.Media.Brushes.White;
					TIME_ON_OFF.BorderBrush = System.Windows.Media.Brushes.White;     
					// TIME_ON_OFFT is read by ExitOnSessionEnd. While it is true, any timer tick
					// or bar outside every enabled session closes the position.
					TIME_ON_OFFT = true;
					return;
				}
				TIME_ON_OFF.Content = "Time-OFF";
				TIME_ON_OFF.Background = System.Windows.Media.Brushes.White;
				TIME_ON_OFF.Foreground = System.Windows.Media.Brushes.DeepPink;
				TIME_ON_OFF.BorderBrush = System.Windows.Media.Brushes.White;      
				TIME_ON_OFFT = false;
	        	return;
	        	}
		}
		/// <summary>
		/// Toggles the flag Daily_PLPT between true (caption "MaxGain-ON", blue) and false (caption
		/// "MaxGain-OFF", WhiteSmoke). As with the other toggles, the caption decides which way it
		/// flips.
		/// </summary>
		private void Daily_PLTClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as System.Windows.Controls.Button;
			if (button != null)
			{
				if (Daily_PLT.Content == "MaxGain-OFF")
				{
					Daily_PLT.Content = "MaxGain-ON";
					Daily_PLT.Background = System.Windows.Media.Brushes.Blue;
					Daily_PLT.Foreground = System.Windows.Media.Brushes.White;
					Daily_PLT.BorderBrush = System.Windows.Media.Brushes.White;     
					Daily_PLPT = true;
					return;
				}
				Daily_PLT.Content = "MaxGain-OFF";
				Daily_PLT.Background = System.Windows.Media.Brushes.WhiteSmoke;
				Daily_PLT.Foreground = System.Windows.Media.Brushes.Blue;
				Daily_PLT.BorderBrush = System.Windows.Media.Brushes.White;     
				Daily_PLPT = false;
	  	  	}
		}
		/// <summary>
		/// Toggles Daily_LOSST in the same way. "MaxLoss-OFF" switches to on with a red background,
		/// and any other caption switches to off.
		/// </summary>
		private void Daily_LOSSClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as System.Windows.Controls.Button;
			if (button != null)
			{
				if (Daily_LOSS.Content == "MaxLoss-OFF")
				{
					Daily_LOSS.Content = "MaxLoss-ON";
					Daily_LOSS.Background = System.Windows.Media.Brushes.Red;
					Daily_LOSS.Foreground = System.Windows.Media.Brushes.White;
					Daily_LOSS.BorderBrush = System.Windows.Media.Brushes.White;     
					Daily_LOSST = true;
					return;
				}
				Daily_LOSS.Content = "MaxLoss-OFF";
				Daily_LOSS.Background = System.Windows.Media.Brushes.WhiteSmoke;
				Daily_LOSS.Foreground = System.Windows.Media.Brushes.Red;
				Daily_LOSS.BorderBrush = System.Windows.Media.Brushes.White;     
				Daily_LOSST = false;
	        	return;
	        	}
		}
		/// <summary>
		/// Toggles ScalingClicked. A caption of "Scaling/Off" turns it on, and any other caption
		/// turns it off. The Cyan border stays the same in both states.
		/// </summary>
		private void ScalingClick(object sender, System.Windows.RoutedEventArgs e)
		{ 	var button = sender as System.Windows.Controls.Button; 
			if (button != null)
			{ 
				if (Scaling.Content == "Scaling/Off")
				{
		    		Scaling.Content = "Scaling/On";
		    		Scaling.Background = System.Windows.Media.Brushes.Blue;
		    		Scaling.Foreground = System.Windows.Media.Brushes.White;
		    		Scaling.BorderBrush = System.Windows.Media.Brushes.Cyan;
					ScalingClicked = true;
					}
				else
				{
		    		Scaling.Content = "Scaling/Off";
		    		Scaling.Background = System.Windows.Media.Brushes.Black;
		    		Scaling.Foreground = System.Windows.Media.Brushes.White;
		    		Scaling.BorderBrush = System.Windows.Media.Brushes.Cyan;
					ScalingClicked = false;
					}
				return;
			}
		}
		/// <summary>
		/// Copies all four quantity controls into the entry quantity fields whichever control
		/// raised the event, so the fields always match the controls after any change.
		/// </summary>
		private void myQuantityUpDownValueChanged(object sender, System.Windows.RoutedEventArgs e)
		{
			// A value of 0 here makes every entry handler skip entry 1.
			pEntry_1_Qty = myQuantityUpDown1.Value;
			pEntry_2_Qty = myQuantityUpDown2.Value;
			pEntry_3_Qty = myQuantityUpDown3.Value;
			pEntry_4_Qty = myQuantityUpDown4.Value;
		}
		private void Manually_tradesClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as System.Windows.Controls.Button;
			if (button != null)
			{
				// Showing "Mkt_Trades-ON" sets Manually_trades_off to false. The buy and sell
				// handlers check for Manually_trades_off == false.
				if (Manually_trades.Content == "Mkt_Trades-OFF")
				{
					Manually_trades.Content = "Mkt_Trades-ON";
					Manually_trades.Background = System.Windows.Media.Brushes.Green;
					Manually_trades.Foreground = System.Windows.Media.Brushes.Yellow;
					Manually_trades.BorderBrush = System.Windows.Media.Brushes.White;
					Manually_trades_off = false;
					return;
				}
					Manually_trades.Content = "Mkt_Trades-OFF";
					Manually_trades.Background = System.Windows.Media.Brushes.WhiteSmoke;
					Manually_trades.Foreground = System.Windows.Media.Brushes.Black;
					Manually_trades.BorderBrush = System.Windows.Media.Brushes.White;
					Manually_trades_off = true;
				        return;
			}
		}
	    
	     /// <summary>
	     /// Steps Entries through 1, 2, 3, 4 and back to 1, and writes the new count into the
	     /// caption. For example, a click at Entries = 4 sets it to 1 and the caption to
	     /// "Entries=1".
	     /// </summary>
	     private void btnEntriesClick(object sender, System.Windows.RoutedEventArgs e)
		{ 
			var button = sender as System.Windows.Controls.Button; 
			if (button != null)
			{
				switch (Entries)
				{
					case 1: btnEntries.Content = "Entries=" + 2;
							Entries = 2;	 
					break;
					case 2: btnEntries.Content = "Entries=" + 3;
							Entries = 3;
					break;
					case 3: btnEntries.Content = "Entries=" + 4;
							Entries = 4;
					break;
					case 4: btnEntries.Content = "Entries=" + 1;
							Entries = 1;
					break;
					// Any Entries value outside 1 to 4 leaves both the field and the caption as
					// they are, so clicking never brings it back into range.
					default:
							break;
					}
				}
		}

		/// <summary>
		/// Flattens any open position and then stops the strategy.
		/// </summary>
		private void btnStrategySettingsClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var button = sender as System.Windows.Controls.Button; 
			if (button != null)
			{
				// The empty from-entry name makes the exit cover all open entries, not just one
				// signal, so LM_E1 to LM_E4 or SM_E1 to SM_E4 close together under the name
				// "Strgy-Closed".
				if(Position.MarketPosition == MarketPosition.Long)
				{ 
					ExitLong("Strgy-Closed", "");
					}
				else if(Position.MarketPosition == MarketPosition.Short )
				{ 
					ExitShort("Strgy-Closed", "");
					}
					
				// CloseStrategy runs after the exit orders are submitted, so the position is
				// flattened before the strategy stops.
				CloseStrategy("Editing Strategy Settings");
				// Gives the clicked button the chart's Strategies command.
				button.Command = ChartCommands.Strategies;
          		}
      	}
		
		/// <summary>
		/// Removes each toolbar button from the chart window's main menu and detaches its click
		/// handler.
		/// </summary>
		private void DisposeCleanUp()
		{
			if(Remove_Buttons != null)
            {
                chartWindow.MainMenu.Remove(Remove_Buttons);
            }
            Remove_Buttons.Click  -= new System.Windows.RoutedEventHandler(OnButtonClick);
			
			
			
            if(btnExitTrades != null)
            {
                chartWindow.MainMenu.Remove(btnExitTrades);
            }
            btnExitTrades.Click  -= new System.Windows.RoutedEventHandler(btnExitTradesClick);
			
            if(Close_1 != null)
            {
                chartWindow.MainMenu.Remove(Close_1);
            }
            Close_1.Click  -= new System.Windows.RoutedEventHandler(Close_1Click);
			
			if(Close_2 != null)
            {
                chartWindow.MainMenu.Remove(Close_2);
            }
            Close_2.Click  -= new System.Windows.RoutedEventHandler(Close_2Click);
			
			if(Close_3 != null)
            {
                chartWindow.MainMenu.Remove(Close_3);
            }
            Close_3.Click  -= new System.Windows.RoutedEventHandler(Close_3Click);
			
			if(Close_4 != null)
            {
                chartWindow.MainMenu.Remove(Close_4);
            }
            Close_4.Click  -= new System.Windows.RoutedEventHandler(Close_4Click);
			
            if(btnBUYTrades != null)
            {
                chartWindow.MainMenu.Remove(btnBUYTrades);
            }
            btnBUYTrades.Click  -= new System.Windows.RoutedEventHandler(btnBUYTradesClick);
			
            if(btnSELLTrades != null)
            {
                chartWindow.MainMenu.Remove(btnSELLTrades);
            }
            btnSELLTrades.Click  -= new System.Windows.RoutedEventHandler(btnSELLTradesClick);
			
			if(MbtnBUYTrades != null)
            {
                chartWindow.MainMenu.Remove(MbtnBUYTrades);
            }
            MbtnBUYTrades.Click  -= new System.Windows.RoutedEventHandler(MbtnBUYTradesClick);
            
			if(MbtnSELLTrades != null)
            {
                chartWindow.MainMenu.Remove(MbtnSELLTrades);
            }
            MbtnSELLTrades.Click  -= new System.Windows.RoutedEventHandler(MbtnSELLTradesClick);
			
            if(btnEntries != null)
            {
                chartWindow.MainMenu.Remove(btnEntries);
            }
            btnEntries.Click  -= new System.Windows.RoutedEventHandler(btnEntriesClick);
			
            if(BEvenStop != null)
            {
                chartWindow.MainMenu.Remove(BEvenStop);
            }
            BEvenStop.Click  -= new System.Windows.RoutedEventHandler(BEvenStopClick);
            
            if(ReversTrade != null)
            {
                chartWindow.MainMenu.Remove(ReversTrade);
            }
            ReversTrade.Click  -= new System.Windows.RoutedEventHandler(ReversTradeClick);
			
            if(btnExitTrades != null)
            {
                chartWindow.MainMenu.Remove(btnExitTrades);
            }
            btnExitTrades.Click  -= new System.Windows.RoutedEventHandler(btnExitTradesClick);
			
            if(btnExitTrades != null)
            {
                chartWindow.MainMenu.Remove(btnExitTrades);
            }
            btnExitTrades.Click  -= new System.Windows.RoutedEventHandler(btnExitTradesClick);
			
            if(btnExitTrades != null)
            {
                chartWindow.MainMenu.Remove(btnExitTrades);
            }
            btnExitTrades.Click  -= new System.Windows.RoutedEventHandler(btnExitTradesClick);
			
			
			
			if(Indi_Exit != null)
            {
                chartWindow.MainMenu.Remove(Indi_Exit);
            }
            // Indi_Exit and Remove_Buttons share the single OnButtonClick handler, so the same
            // method is detached from both.
            Indi_Exit.Click  -= new System.Windows.RoutedEventHandler(OnButtonClick);
 		}
		/// <summary>
		/// Returns true if the current bar's time of day falls in any enabled session out of six,
		/// and false if none matches. Only the time of day of Time[0] is compared, and the date is
		/// ignored.
		/// </summary>
		private bool IsValidTradeTime()
		{
			
			// When start is earlier than end, the session is the inclusive range from start to end
			// on one day. For example, 09:30 to 16:00 accepts 09:30, 12:00 and 16:00.
			if(TimeSpan.Compare(Session1Start.TimeOfDay, Session1End.TimeOfDay) == -1)  
			{
				if (UseSession1 && Time[0].TimeOfDay >= Session1Start.TimeOfDay && Time[0].TimeOfDay <= Session1End.TimeOfDay) 
					return true;
					}
			else
			{
				// When start is not earlier than end, the session wraps past midnight. With 22:00
				// to 02:00, a bar at 23:30 matches through >= start and 01:00 matches through <=
				// end, but 12:00 matches neither. If start equals end, the compare gives 0 and
				// lands here, so every time matches.
				if (UseSession1 && (Time[0].TimeOfDay >= Session1Start.TimeOfDay || Time[0].TimeOfDay <= Session1End.TimeOfDay)) 
					return true;
					}
					
					
			// Sessions 2 to 6 repeat the same test. The first enabled session that matches returns
			// true, so their order does not change the result.
			if(TimeSpan.Compare(Session2Start.TimeOfDay, Session2End.TimeOfDay) == -1)  
			{
				if (UseSession2 && Time[0].TimeOfDay >= Session2Start.TimeOfDay && Time[0].TimeOfDay <= Session2End.TimeOfDay) 
					return true;
					}
			else
			{
				if (UseSession2 && (Time[0].TimeOfDay >= Session2Start.TimeOfDay || Time[0].TimeOfDay <= Session2End.TimeOfDay)) 
					return true;
					}
			
			
			
			if(TimeSpan.Compare(Session3Start.TimeOfDay, Session3End.TimeOfDay) == -1)  
			{
				if (UseSession3 && Time[0].TimeOfDay >= Session3Start.TimeOfDay && Time[0].TimeOfDay <= Session3End.TimeOfDay) 
					return true;
					}
			else
			{
				if (UseSession3 && (Time[0].TimeOfDay >= Session3Start.TimeOfDay || Time[0].TimeOfDay <= Session3End.TimeOfDay)) 
					return true;
					}
			
			
			
			if(TimeSpan.Compare(Session4Start.TimeOfDay, Session4End.TimeOfDay) == -1)  
			{
				if (UseSession4 && Time[0].TimeOfDay >= Session4Start.TimeOfDay && Time[0].TimeOfDay <= Session4End.TimeOfDay) 
					return true;
					}
			else
			{
				if (UseSession4 && (Time[0].TimeOfDay >= Session4Start.TimeOfDay || Time[0].TimeOfDay <= Session4End.TimeOfDay)) 
					return true;
					}
			
			if(TimeSpan.Compare(Session5Start.TimeOfDay, Session5End.TimeOfDay) == -1)  
			{
				if (UseSession5 && Time[0].TimeOfDay >= Session5Start.TimeOfDay && Time[0].TimeOfDay <= Session5End.TimeOfDay) 
					return true;
					}
			else
			{
				if (UseSession5 && (Time[0].TimeOfDay >= Session5Start.TimeOfDay || Time[0].TimeOfDay <= Session5End.TimeOfDay)) 
					return true;
					}
			
			
			
			if(TimeSpan.Compare(Session6Start.TimeOfDay, Session6End.TimeOfDay) == -1)  
			{
				if (UseSession6 && Time[0].TimeOfDay >= Session6Start.TimeOfDay && Time[0].TimeOfDay <= Session6End.TimeOfDay) 
					
					return true;
					}
			else
			{
				if (UseSession6 && (Time[0].TimeOfDay >= Session6Start.TimeOfDay || Time[0].TimeOfDay <= Session6End.TimeOfDay)) 
					
					return true;
					}
			
			{
				
				// Reached only when no enabled session contains the time, including when all six
				// UseSession flags are false.
				return false;
				}
		}
   		/// <summary>
   		/// Called on each timer tick through MyCustomHandler, and on each bar: closes the position
   		/// when the time switch is on and the time is outside every enabled session.
   		/// </summary>
   		private void ExitOnSessionEnd()
		{ 
			if (TIME_ON_OFFT && !IsValidTradeTime())
				ClosePosition("Session_End");
		}

		/// <summary>
		/// Handles the timer's elapsed event. TriggerCustomEvent passes it into the strategy's own
		/// event processing on the primary series (index 0), so Time[0] and the position can be
		/// read in the normal NinjaScript context. The timer interval is passed as the state
		/// argument.
		/// </summary>
		private void TimerEventProcessor(Object sender, EventArgs e) 
		{
   		 TriggerCustomEvent(new Action<object>(MyCustomHandler), 0, myTimer.Interval);  
		}
		
		/// <summary>
		/// The state argument is not used. Each call just runs the session-end exit check.
		/// </summary>
		private void MyCustomHandler(object state)
		{	
			ExitOnSessionEnd();
		}
   	}
}
