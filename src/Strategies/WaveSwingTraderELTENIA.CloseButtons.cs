#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using SharpDX;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using Point = System.Windows.Point;
using Brushes = System.Windows.Media.Brushes;
#endregion
//This namespace holds Strategies in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class WaveSwingTraderELTENIA : Strategy
	{
		//here I remove buttons from chart
		private void Remove_ButtonsClick(object sender, RoutedEventArgs e)
		{
			// The label and flag update only when the sender is a Button, but the visibility
			// toggles below run for any sender.
			Button button = sender as Button;
			if (button != null)
			{
				// Change the content text based on the current value
				if (Remove_Buttons.Content == "Button/Off")
				{
					Remove_Buttons.Content = "Button/On";
					Remove_Buttons.Background = Brushes.White;
					Remove_Buttons.Foreground = Brushes.Black;
					Remove_Buttons.BorderBrush = Brushes.Cyan;// Change the border
					// This flag is true whenever the label reads "Button/On" and false whenever it
					// reads "Button/Off".
					Remove_ButtonsClicked = true;
				}
				else
				{
					Remove_Buttons.Content = "Button/Off";
					Remove_Buttons.Background = Brushes.Black;
					Remove_Buttons.Foreground = Brushes.White;
					Remove_Buttons.BorderBrush = Brushes.Cyan;// Change the border
					Remove_ButtonsClicked = false;
				}
			}
			// Toggle visibility for BEvenStop button
			if (BEvenStop.Visibility == System.Windows.Visibility.Hidden)
			{
				BEvenStop.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				BEvenStop.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for CLOSE 1 button
			if (Close_1.Visibility == System.Windows.Visibility.Hidden)
			{
				Close_1.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				Close_1.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for CLOSE 2 button
			if (Close_2.Visibility == System.Windows.Visibility.Hidden)
			{
				Close_2.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				Close_2.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for CLOSE 3 button
			if (Close_3.Visibility == System.Windows.Visibility.Hidden)
			{
				Close_3.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				Close_3.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for CLOSE 4 button
			if (Close_4.Visibility == System.Windows.Visibility.Hidden)
			{
				Close_4.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				Close_4.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for btnExitTrades button
			if (btnExitTrades.Visibility == System.Windows.Visibility.Hidden)
			{
				btnExitTrades.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				btnExitTrades.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for autoButton button
			if (autoButton.Visibility == System.Windows.Visibility.Hidden)
			{
				autoButton.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				autoButton.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for ReversTrade button
			if (ReversTrade.Visibility == System.Windows.Visibility.Hidden)
			{
				ReversTrade.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				ReversTrade.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for Scaling button
			if (Scaling.Visibility == System.Windows.Visibility.Hidden)
			{
				Scaling.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				Scaling.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for Indi_Exit button
			if (Indi_Exit.Visibility == System.Windows.Visibility.Hidden)
			{
				Indi_Exit.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				Indi_Exit.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for MbtnBUYTrades button
			if (MbtnBUYTrades.Visibility == System.Windows.Visibility.Hidden)
			{
				MbtnBUYTrades.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				MbtnBUYTrades.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for MbtnSELLTrades button
			if (MbtnSELLTrades.Visibility == System.Windows.Visibility.Hidden)
			{
				MbtnSELLTrades.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				MbtnSELLTrades.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for btnBUYTrades button
			if (btnBUYTrades.Visibility == System.Windows.Visibility.Hidden)
			{
				btnBUYTrades.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				btnBUYTrades.Visibility = System.Windows.Visibility.Hidden;
			}
			// Toggle visibility for btnSELLTrades button
			if (btnSELLTrades.Visibility == System.Windows.Visibility.Hidden)
			{
				btnSELLTrades.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				btnSELLTrades.Visibility = System.Windows.Visibility.Hidden;
			}
		}//End of Remove Buttons
		
		//start of Exit_Trades button
		private void btnExitTradesClick(object sender, RoutedEventArgs e)
		{
			// Exits are submitted only when the sender is a Button.
			Button button = sender as Button;
			if (button != null)
			{
				// Both directions are sent so one button works whether the strategy is long or
				// short; only one of them applies to the current position.
				ExitLong("CLOSE", "");
				ExitShort("CLOSE", "");
			}
		}//End of Exit_Trades button
		//Start of Close 1 button
		private void Close_1Click(object sender, RoutedEventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{ // To periós Close 1 gia Long
                // When the position is flat, neither branch runs and no order is sent.
                if (Position.MarketPosition == MarketPosition.Long)
				{
					// Leg 1 can be opened under three entry signal names. Each call targets one of
					// them, so the leg is closed whichever entry opened it. All three calls use
					// the same exit name and the leg 1 quantity.
					ExitLong(pEntry_1_Qty, "Close_L1", "LE1");
					ExitLong(pEntry_1_Qty, "Close_L1", "LM_E1");
					ExitLong(pEntry_1_Qty, "Close_L1", "TLE1");
				}
                // To periós Close 1 gia Short
                else if (Position.MarketPosition == MarketPosition.Short)
                {
					// These mirror the long side: three short entry names for leg 1, the same exit
					// name and the leg 1 quantity.
					ExitShort(pEntry_1_Qty, "Close_S1", "SE1");
					ExitShort(pEntry_1_Qty, "Close_S1", "SM_E1");
					ExitShort(pEntry_1_Qty, "Close_S1", "TSE1");
				}
			}
		}//End of Close 1 button
		//Start of Close 2 button
		private void Close_2Click(object sender, RoutedEventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{ // To periós Close 2 gia Long
                // Same pattern as Close 1, but for leg 2 and its quantity; when flat, nothing is
                // sent.
                if (Position.MarketPosition == MarketPosition.Long)
				{
					// The three calls target the entry names of leg 2 that may have opened the
					// long position.
					ExitLong(pEntry_2_Qty, "Close_L2", "LE2");
					ExitLong(pEntry_2_Qty, "Close_L2", "LM_E2");
					ExitLong(pEntry_2_Qty, "Close_L2", "TLE2");
				}
                // To periós Close 2 gia Short
                else if (Position.MarketPosition == MarketPosition.Short)
                {
					ExitShort(pEntry_2_Qty, "Close_S2", "SE2");
					ExitShort(pEntry_2_Qty, "Close_S2", "SM_E2");
					ExitShort(pEntry_2_Qty, "Close_S2", "TSE2");
				}
			}
		}//End of Close 2 button
		//Start of Close 3 button
		private void Close_3Click(object sender, RoutedEventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{ // To periós Close 3 gia Long
                // Same pattern as Close 1, but for leg 3 and its quantity; when flat, nothing is
                // sent.
                if (Position.MarketPosition == MarketPosition.Long)
				{
					// The three calls target the entry names of leg 3 that may have opened the
					// long position.
					ExitLong(pEntry_3_Qty, "Close_L3", "LE3");
					ExitLong(pEntry_3_Qty, "Close_L3", "LM_E3");
					ExitLong(pEntry_3_Qty, "Close_L3", "TLE3");
				}
                // To periós Close 3 gia Short
                else if (Position.MarketPosition == MarketPosition.Short)
                {
					ExitShort(pEntry_3_Qty, "Close_S3", "SE3");
					ExitShort(pEntry_3_Qty, "Close_S3", "SM_E3");
					ExitShort(pEntry_3_Qty, "Close_S3", "TSE3");
				}
			}
		}//End of Close 3 button
		//Start of Close 4 button
		private void Close_4Click(object sender, RoutedEventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{ // To periós Close 4 gia Long
                // Same pattern as Close 1, but for leg 4 and its quantity; when flat, nothing is
                // sent.
                if (Position.MarketPosition == MarketPosition.Long)
				{
					// The three calls target the entry names of leg 4 that may have opened the
					// long position.
					ExitLong(pEntry_4_Qty, "Close_L4", "LE4");
					ExitLong(pEntry_4_Qty, "Close_L4", "LM_E4");
					ExitLong(pEntry_4_Qty, "Close_L4", "TLE4");
				}
                // To periós Close 4 gia Short
                else if (Position.MarketPosition == MarketPosition.Short)
                {
					ExitShort(pEntry_4_Qty, "Close_S4", "SE4");
					ExitShort(pEntry_4_Qty, "Close_S4", "SM_E4");
					ExitShort(pEntry_4_Qty, "Close_S4", "TSE4");
				}
			}
		}//End of Close 4 button
	}
}
