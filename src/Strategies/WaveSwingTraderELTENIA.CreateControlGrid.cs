/*
 * Builds the strategy's on-chart control panel: a vertical WPF grid of fifteen buttons pinned to
 * the chart's top-left or top-right corner, plus quantity spinners and toggle buttons placed in
 * the chart window's main menu. For each on/off setting it first copies the property into a state
 * field, then builds the button with the label and colors for that state, so the fields and the
 * panel start out matching. Click handlers are attached only after every control exists. Rows are
 * then assigned, children added and menu items inserted, and the grid is registered in
 * UserControlCollection last, which is what the guard at the top checks on later calls. It creates
 * WPF elements and reaches the chart window through ChartControl.Parent, so it has to run on the
 * chart's UI thread with ChartControl available.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Timers;
using System.Media;
using System.Linq;
using System.Windows;
using System.Net.NetworkInformation;
using System.Windows.Media;
using System.Windows.Controls;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Cbi;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Strategies;
using NinjaTrader.NinjaScript.StrategyAddOns;  
using NinjaTrader.NinjaScript.Indicators; 
using NinjaTrader.Data;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class WaveSwingTraderELTENIA : Strategy
	{
		
		/// <summary>
		/// Repeated calls stop early once myGrid is registered. That keeps a second panel and a
		/// second set of Click subscriptions off the chart.
		/// </summary>
		private void CreateControlGrid()
		{		
			// myGrid is added to UserControlCollection only as this method's final step, so this
			// check succeeds only after an earlier call ran to the end.
			if (UserControlCollection.Contains(myGrid))
			{
				return; // Skip creation if it already exists
			}

			// switchbutton picks the corner for the stack. Left pins it to the chart's top-left
			// and Right to the top-right. Both grids carry the same Name and differ only in
			// HorizontalAlignment.
			if (switchbutton == BelviNoLorraVel_switch_buttons.Left)
			{
			myGrid = new Grid
			{
				 Name = "MyCustomGrid",
				 HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
				 VerticalAlignment = System.Windows.VerticalAlignment.Top,
			};
				
			}
			
			// Same as the Left grid except for HorizontalAlignment.Right. VerticalAlignment.Top in
			// both makes the buttons hang from the chart's top edge.
			if (switchbutton == BelviNoLorraVel_switch_buttons.Right)
			{
			myGrid = new Grid
			{
				 Name = "MyCustomGrid",
				 HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
				 VerticalAlignment = System.Windows.VerticalAlignment.Top,
			};
				
			}
			
			// Add rows to the grid
			myGrid.RowDefinitions.Add(new RowDefinition());
			// Together with the line above, this makes fifteen rows, indexed 0 to 14, one per
			// button placed by Grid.SetRow below. A new button needs another row here; WPF puts a
			// row index past the last row into the last row, where it would overlap btnExitTrades.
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

			
			// Create the controls
			
			Remove_Buttons = new Button
			{
				Name = "Remove_Buttons",
				Content = "Button/On",
				Foreground = System.Windows.Media.Brushes.Black,
				Background = System.Windows.Media.Brushes.White,	
				FontSize = 15,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			
			// autoButtonClicked starts equal to Auto_Switch. The two ifs are exact complements, so
			// the field is always set, to the same value the label below shows.
			if (Auto_Switch)
			{
		     autoButtonClicked = true;	
			}

			if (Auto_Switch == false)
			{
		     autoButtonClicked = false;	
			}
			
			// btnBUYTradesClicked starts equal to Long_Switch. It matches the Long/On or Long/Off
			// face chosen for btnBUYTrades further down.
			if (Long_Switch)
			{
		     btnBUYTradesClicked = true;	
			}

			if (Long_Switch == false)
			{
		     btnBUYTradesClicked = false;	
			}
			
			// btnSELLTradesClicked starts equal to Short_Switch. It matches the Short/On or
			// Short/Off face chosen for btnSELLTrades.
			if (Short_Switch)
			{
		     btnSELLTradesClicked = true;	
			}

			if (Short_Switch == false)
			{
		     btnSELLTradesClicked = false;	
			}
			 

			
			// Auto_Switch decides autoButton's starting face: white-on-black "Auto-Off" when
			// false, black-on-lime "Auto-On" when true. Exactly one of the two Buttons is built,
			// so autoButton is never null when its Click handler is attached below.
			if (Auto_Switch == false)
			{
			autoButton = new Button
			{
				Name = "CloseButton",
				Content = "Auto-Off",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Black,	
				FontSize = 15,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			if (Auto_Switch)
			{
			autoButton = new Button
			{
				Name = "CloseButton",
				Content = "Auto-On",
				Foreground = System.Windows.Media.Brushes.Black,
				Background = System.Windows.Media.Brushes.Lime,	
				FontSize = 15,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			
			// Long_Switch false gives a lime-on-black "Long/Off" and true gives a white-on-green
			// "Long/On". Only the chosen instance is kept in btnBUYTrades.
			if (Long_Switch == false)
			{
			btnBUYTrades = new Button
			{
				 Name = "btnBUYTrades",
				Content = "Long/Off",
				Foreground = System.Windows.Media.Brushes.Lime,
				Background = System.Windows.Media.Brushes.Black,	
				FontSize = 15,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			if (Long_Switch)
			{
			btnBUYTrades = new Button
			{
				 Name = "btnBUYTrades",
				Content = "Long/On",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Green,	
				FontSize = 15,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			// Short_Switch false gives a pink-on-black "Short/Off" and true gives a white-on-brown
			// "Short/On". The complementary ifs guarantee btnSELLTrades is assigned.
			if (Short_Switch == false)
			{
			btnSELLTrades = new Button
			{
				 Name = "btnSELLTrades",
				Content = "Short/Off",
				Foreground = System.Windows.Media.Brushes.Pink,
				Background = System.Windows.Media.Brushes.Black,	
				FontSize = 15,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			if (Short_Switch)
			{
			btnSELLTrades = new Button
			{
				 Name = "btnSELLTrades",
				Content = "Short/On",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Brown,	
				FontSize = 15,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			// The BUY and SELL buttons depend on no switch. They always start green "BUY" and red
			// "SELL" and sit in rows 8 and 9.
			MbtnBUYTrades = new Button
			{
				 Name = "MbtnBUYTrades",
				Content = "BUY",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Green,	
				FontSize = 15,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			

			MbtnSELLTrades = new Button
			{
				 Name = "MbtnSELLTrades",
				Content = "SELL",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Red,	
				FontSize = 15,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			

			// Indi_ExitClicked starts equal to Ind_Exit_Switch, in step with the Indi_Exit face
			// built next.
			if (Ind_Exit_Switch)
			{
		     Indi_ExitClicked = true;	
			}

			if (Ind_Exit_Switch == false)
			{
		     Indi_ExitClicked = false;	
			}
			
			// Indi_Exit uses FontSize 13, like Scaling, against 15 for the other toggles. Off is
			// white on black and On is black on cyan.
			if (Ind_Exit_Switch == false)
			{
			Indi_Exit = new Button
			{
				Name = "Indi_Exit",
				Content = "Indi_Exit/Off",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Black,	
				FontSize = 13,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			if (Ind_Exit_Switch)
			{
			Indi_Exit = new Button
			{
				Name = "Indi_Exit",
				Content = "Indi_Exit/On",
				Foreground = System.Windows.Media.Brushes.Black,
				Background = System.Windows.Media.Brushes.Cyan,	
				FontSize = 13,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			// Scaling gets white on black when off and white on blue when on. Its state field is
			// set after the button rather than before. That order is harmless because no Click
			// handler is attached until the wiring block further down.
			if (Scaling_Switch == false)
			{
			Scaling = new Button
			{
				Name = "Scaling",
				Content = "Scaling/Off",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Black,	
				FontSize = 13,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			if (Scaling_Switch)
			{
			Scaling = new Button
			{
				Name = "Scaling",
				Content = "Scaling/On",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Blue,	
				FontSize = 13,
				Height = 27,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			// ScalingClicked starts equal to Scaling_Switch. For example, Scaling_Switch true
			// gives a blue "Scaling/On" button and ScalingClicked true.
			if (Scaling_Switch)
			{
		     ScalingClicked = true;	
			}

			if (Scaling_Switch == false)
			{
		     ScalingClicked = false;	
			}
			
			// The CLOSE button is always built with the same look. Grid.SetRow puts it in row 14,
			// the bottom of the stack, below the four numbered close buttons.
			btnExitTrades = new Button
			{
			   Name = "btnExitTrades",
				Content = "CLOSE",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Black,	
				FontSize = 15,
			   Height = 28,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),

			};
			
			// Close_1 to Close_4 share one style: DimGray, FontSize 16, MinWidth 80 instead of 82.
			// Each has its own handler, Close_1Click through Close_4Click, and rows 10 to 13.
			Close_1 = new Button
			{
			   Name = "Close_1",
				Content = "Close-#1",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.DimGray,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
				FontSize = 16,
				Height = 28,	
			    MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center
			};
			
			Close_2 = new Button
			{
			   Name = "Close_2",
				Content = "Close-#2",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.DimGray,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
				FontSize = 16,
				Height = 28,	
			    MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center
			};
			
			Close_3 = new Button
			{
			   Name = "Close_3",
				Content = "Close-#3",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.DimGray,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
				FontSize = 16,
				Height = 28,	
			    MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center
			};
			
			Close_4 = new Button
			{
			   Name = "Close_4",
				Content = "Close-#4",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.DimGray,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
				FontSize = 16,
				Height = 28,	
			    MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center
			};
						
			
			// BE-Stop (yellow) and Rev (orange, below) have fixed labels and larger fonts, 17 and
			// 18. They sit in rows 6 and 7.
			BEvenStop = new Button
			{
			   Name = "BEvenStop",
				Content = "BE-Stop",
				Foreground = System.Windows.Media.Brushes.Black,
				Background = System.Windows.Media.Brushes.Yellow,	
				FontSize = 17,
				Height = 28,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			
			ReversTrade = new Button
			{
			   Name = "ReversTrade",
				Content = "Rev",
				Foreground = System.Windows.Media.Brushes.Black,
				Background = System.Windows.Media.Brushes.Orange,	
				FontSize = 18,
				Height = 28,
				MinWidth = 82, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
			   BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			
			// Create the QuantityUpDown controls
			myQuantityUpDown1 = new NinjaTrader.Gui.Tools.QuantityUpDown();
			// Four spinners are created, one per entry quantity. They go to the chart window's
			// main menu, not to the grid.
			myQuantityUpDown2 = new NinjaTrader.Gui.Tools.QuantityUpDown();
			myQuantityUpDown3 = new NinjaTrader.Gui.Tools.QuantityUpDown();
			myQuantityUpDown4 = new NinjaTrader.Gui.Tools.QuantityUpDown();
			
			// Each spinner starts at its pEntry_N_Qty property, so spinner 1 shows pEntry_1_Qty,
			// and so on up to 4.
			myQuantityUpDown1.Value = pEntry_1_Qty;
			myQuantityUpDown2.Value = pEntry_2_Qty;
			myQuantityUpDown3.Value = pEntry_3_Qty;
			myQuantityUpDown4.Value = pEntry_4_Qty;
			
			// ValueChanged is subscribed only after the initial Values are set, so seeding them
			// does not call the handler. All four spinners share myQuantityUpDownValueChanged, so
			// it must tell them apart by sender.
			myQuantityUpDown1.ValueChanged += myQuantityUpDownValueChanged;
			myQuantityUpDown2.ValueChanged += myQuantityUpDownValueChanged;
			myQuantityUpDown3.ValueChanged += myQuantityUpDownValueChanged;
			myQuantityUpDown4.ValueChanged += myQuantityUpDownValueChanged;
			

			
			// extraProfitOn mirrors extra_PnL so the Extra Profit button's first click starts from
			// the shown state.
			if (extra_PnL)
			{
		     extraProfitOn = true;	
			}

			if(extra_PnL == false)
			{
		     extraProfitOn = false;	
			}
			
			// btnTS starts as black-on-lime "Extra Profit-On" when extra_PnL is true, otherwise
			// black-on-yellow "Extra Profit-Off". Like the other main-menu buttons here it uses
			// FontSize 22 and Height 20, not the grid's 27 or 28.
			if (extra_PnL)
			{
			btnTS = new Button
			{
				 Name = "btnTS",
				Content = "Extra Profit-On",
				Foreground = System.Windows.Media.Brushes.Black,
				Background = System.Windows.Media.Brushes.Lime,	
				FontSize = 22,
				Height = 20,
				MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			if (extra_PnL == false)
			{
			btnTS = new Button
			{
				 Name = "btnTS",
				Content = "Extra Profit-Off",
				Foreground = System.Windows.Media.Brushes.Black,
				Background = System.Windows.Media.Brushes.Yellow,	
				FontSize = 22,
				Height = 20,
				MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			// TIME_ON_OFF reads "Time-ON" if any of the six UseSession flags is true. Only when
			// all six are false does the next block build "Time-OFF"; the two conditions are exact
			// complements, so one button is always built.
			if (UseSession1 || UseSession2 || UseSession3 ||
			    UseSession4 || UseSession5 || UseSession6)
					
			{
			TIME_ON_OFF = new Button
			{
				 Name = "TIME_ON_OFF",
				Content = "Time-ON",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.DeepPink,	
				FontSize = 22,
				Height = 20,
				MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			if (UseSession1 == false && UseSession2 == false && UseSession3 == false &&
			    UseSession4 == false && UseSession5 == false && UseSession6 == false)
			{
			TIME_ON_OFF = new Button
			{
				 Name = "TIME_ON_OFF",
				Content = "Time-OFF",
				Foreground = System.Windows.Media.Brushes.DeepPink,
				Background = System.Windows.Media.Brushes.White,	
				FontSize = 22,
				Height = 20,
				MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			// Daily_PLPT mirrors pDailyMaxGain_On. It keeps the same on/off value as the MaxGain
			// button face built below.
			if (pDailyMaxGain_On)
			{
		     Daily_PLPT = true;	
			}

			if (pDailyMaxGain_On == false)
			{
		     Daily_PLPT = false;	
			}
			
			// Daily_LOSST mirrors pDailyMaxLoss_On, matching the MaxLoss button face built below.
			if (pDailyMaxLoss_On)
			{
			Daily_LOSST = true;
			}
			
			if (pDailyMaxLoss_On == false)
			{
		     Daily_LOSST = false;	
			}
			
			// TIME_ON_OFFT follows the same any-session rule as the TIME_ON_OFF label. For
			// example, only UseSession3 true gives "Time-ON" and TIME_ON_OFFT true; all six false
			// gives "Time-OFF" and false.
			if(UseSession1 || UseSession2 || UseSession3 ||
			   UseSession4 || UseSession5 || UseSession6)
			{
				TIME_ON_OFFT = true;
			}
			
			if(UseSession1 == false && UseSession2 == false && UseSession3 == false &&
			   UseSession4 == false && UseSession5 == false && UseSession6 == false)
			{		 
				TIME_ON_OFFT = false;
			}
			
			// When on, the MaxGain button is white on blue; when off, the colors flip to blue on
			// white. The MaxLoss button below uses the same pattern in red.
			if (pDailyMaxGain_On)
			{
			Daily_PLT = new Button
			{
				 Name = "Daily_PLT",
				Content = "MaxGain-ON",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Blue,	
				FontSize = 22,
				Height = 20,
				MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}

			if (pDailyMaxGain_On == false)
			{
			Daily_PLT = new Button
			{
				 Name = "Daily_PLT",
				Content = "MaxGain-OFF",
				Foreground = System.Windows.Media.Brushes.Blue,
				Background = System.Windows.Media.Brushes.White,	
				FontSize = 22,
				Height = 20,
				MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			// pDailyMaxLoss_On picks "MaxLoss-ON" in white on red or "MaxLoss-OFF" in red on
			// white. Daily_LOSS is always assigned before its Click wiring.
			if (pDailyMaxLoss_On)
			{
			Daily_LOSS = new Button
			{
			   Name = "Daily_LOSS",
				Content = "MaxLoss-ON",
				Foreground = System.Windows.Media.Brushes.White,
				Background = System.Windows.Media.Brushes.Red,	
				FontSize = 22,
				Height = 20,
				MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			if (pDailyMaxLoss_On == false)
			{
			Daily_LOSS = new Button
			{
			   Name = "Daily_LOSS",
				Content = "MaxLoss-OFF",
				Foreground = System.Windows.Media.Brushes.Red,
				Background = System.Windows.Media.Brushes.White,	
				FontSize = 22,
				Height = 20,
				MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			}
			
			// Manually_trades always starts as "Mkt_Trades-OFF" and is tied to no property here.
			// Its WPF Name is "Mkt_Trades", not the field name.
			Manually_trades = new Button
			{
			   Name = "Mkt_Trades",
				Content = "Mkt_Trades-OFF",
				Foreground = System.Windows.Media.Brushes.Black,
				Background = System.Windows.Media.Brushes.WhiteSmoke,	
				FontSize = 22,
				Height = 20,
				MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
			};
			
			// Unlike the other buttons, btnStrategySettings sets no size, font or border, so it
			// takes the default button layout in the main menu.
			btnStrategySettings = new Button
			{
			   Name = "btnStrategySettings",
				Content = "Control_Panel",
				Foreground = System.Windows.Media.Brushes.Black,
				Background = System.Windows.Media.Brushes.Cyan

			};
			
			// btnEntries always starts with the label "Entries=1", whatever the properties hold.
			// Its Click goes to the shared OnButtonClick.
			btnEntries = new Button
			{
			   Name = "btnEntries",
				Content = "Entries=1",
				Foreground = System.Windows.Media.Brushes.Lime,
				Background = System.Windows.Media.Brushes.Black,
				BorderBrush = System.Windows.Media.Brushes.Cyan,
				BorderThickness = new System.Windows.Thickness(1, 1, 1, 1),
				FontSize = 22,
				Height = 20,	
			    MinWidth = 80, // Set your desired minimum width
				MaxWidth = 1000, // This can help to restrict excessive expansion
				HorizontalAlignment = System.Windows.HorizontalAlignment.Center
			};
			
			// autoButton, btnBUYTrades, btnSELLTrades, btnEntries and Indi_Exit all share
			// OnButtonClick, which must tell them apart by sender.
			autoButton.Click += OnButtonClick;
			// Wiring happens only after every control is built. Each conditional button has both
			// of its branches above, so no field here is null when += runs.
			btnExitTrades.Click += btnExitTradesClick;
			btnBUYTrades.Click += OnButtonClick;
			btnSELLTrades.Click += OnButtonClick;
			MbtnBUYTrades.Click += MbtnBUYTradesClick;
			// The BUY and SELL buttons both use MbtnBUYTradesClick, so any difference between them
			// has to come from the sender.
			MbtnSELLTrades.Click += MbtnBUYTradesClick;
			btnTS.Click += btnTSClick;
			TIME_ON_OFF.Click += TIME_ON_OFFClick;
			Daily_PLT.Click += Daily_PLTClick;
			Daily_LOSS.Click += Daily_LOSSClick;
			btnEntries.Click += OnButtonClick;
			btnStrategySettings.Click += btnStrategySettingsClick;
			Manually_trades.Click += Manually_tradesClick;
			Close_1.Click += Close_1Click;
			Close_2.Click += Close_2Click;
			Close_3.Click += Close_3Click;
			Close_4.Click += Close_4Click;
			Indi_Exit.Click += OnButtonClick;
			Scaling.Click += ScalingClick;
			BEvenStop.Click += BEvenStopClick;
			ReversTrade.Click += ReversTradeClick;
			Remove_Buttons.Click += Remove_ButtonsClick;
			
				// Assigning the buttons to specific rows in the Grid for vertical stacking
			Grid.SetRow(Remove_Buttons, 0);
			// Top to bottom: Remove_Buttons in row 0, then Auto, Long, Short, Indi_Exit, Scaling,
			// BE-Stop, Rev, BUY, SELL, Close-#1 to #4, and CLOSE in row 14.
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
			
			// Add the controls to the grid
			myGrid.Children.Add(Indi_Exit);
			// The order of Children.Add does not set a button's place, which comes from
			// Grid.SetRow above. It only sets which element WPF draws on top where two overlap.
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
			myGrid.Children.Add(Remove_Buttons); // Add to the grid
			
			// Add the menu controls to the chart window's main menu.
			chartWindow = System.Windows.Window.GetWindow(ChartControl.Parent) as NinjaTrader.Gui.Chart.Chart;
			// The chart window is found by walking up from ChartControl.Parent; the `as` cast
			// gives null if that window is not a NinjaTrader Chart. The spinners and toggle
			// buttons are added to its main menu, outside the grid.
			chartWindow.MainMenu.Add(myQuantityUpDown1);
			chartWindow.MainMenu.Add(myQuantityUpDown2);
			chartWindow.MainMenu.Add(myQuantityUpDown3);
			chartWindow.MainMenu.Add(myQuantityUpDown4);
			chartWindow.MainMenu.Add(btnTS);
			chartWindow.MainMenu.Add(TIME_ON_OFF);
			chartWindow.MainMenu.Add(btnStrategySettings);
			chartWindow.MainMenu.Add(Daily_PLT);
			// After the menu items, myGrid is registered in UserControlCollection. That
			// registration is what the Contains check at the top finds on any later call.
			chartWindow.MainMenu.Add(Daily_LOSS);
			
			// Add the grid to the NinjaTrader control collection.
			UserControlCollection.Add(myGrid);
		}
		
	}
}
