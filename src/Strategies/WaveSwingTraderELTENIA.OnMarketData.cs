/*
 * Runs on every market data update to refresh profit figures, apply a session break-even exit and
 * redraw chart text. It first computes realized profit against a stored baseline and the open
 * profit of the position. When break-even is on and the total passes its threshold, it clears
 * EquityOkayToTrade, flattens the position and marks the bar. It then shows a buyers or sellers
 * label from price against session VWAP, raises peakfortheday and, while Remove_ButtonsClicked is
 * set, redraws a bottom-left panel in one of two color schemes. Drawing uses fixed tags, so a
 * later draw with the same tag replaces an earlier one, and the last draw in a call wins.
 */
#region Using declarations
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;  // used for data samples export
using System.Text; // used for data samples export 
using System.Runtime;
using System.Xml.Serialization;

using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Data;

using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.DrawingTools;
using System.Windows;
using System.Windows.Media;
using NinjaTrader.NinjaScript.AddOns;

#endregion

using NinjaTrader;
using System.Windows.Forms;


// This namespace holds Strategies in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class WaveSwingTraderELTENIA : Strategy
	{
	        /// <summary>
	        /// NinjaTrader calls this for each market data update, not once per bar, so every step
	        /// below repeats many times within a bar. Apart from the Last price in the right-side
	        /// VWAP label, it reads the strategy's shared fields rather than marketDataUpdate.
	        /// </summary>
	        protected override void OnMarketData(NinjaTrader.Data.MarketDataEventArgs marketDataUpdate)
		{
			// Open profit of the current position in account currency, recomputed on each call so
			// the tests below always see the latest value.
			UnrealizedPnL = Position.GetUnrealizedProfitLoss(NinjaTrader.Cbi.PerformanceUnit.Currency, double.MinValue);
			// Realized profit counts only what was earned after the baseline in
			// priorTradesCumProfit. With CumProfit at 1,200 and a baseline of 900, RealizedPnL is
			// 300.
			RealizedPnL = SystemPerformance.AllTrades.TradesPerformance.Currency.CumProfit - priorTradesCumProfit;
			
			// Shows the Extra Profit notice at the bottom right while both flags are set. The same
			// tag is drawn again at the end of this method, where it is also removed once
			// extraProfitOn is false.
			if (extra_PnL && extraProfitOn)
				{
					Draw.TextFixed(this, "tag133", "Extra Profit", 
					TextPosition.BottomRight,
					Brushes.Lime,
					new SimpleFont("Arial", 15), Brushes.Lime, Brushes.Black, 50);
				}	
				
			// This check runs before any drawing, so EquityOkayToTrade is already updated by the
			// time the halt banners at the end test it.
			if (UseBreakEvenPnL)
			{
				// BreakEvenTriggered is only set in this method and never cleared here, so it
				// latches once the combined profit passes BreakEvenPnLAmount. For example,
				// realized 150 plus open 80 gives 230, which is above an amount of 200, so it
				// latches.
				if (RealizedPnL + UnrealizedPnL > BreakEvenPnLAmount)
				{
					BreakEvenTriggered = true;
				}
				
				// The exit orders and the log entry are sent once: EquityOkayToTrade is cleared
				// here, and OnBarUpdate keeps it cleared for the rest of the session.
				if (BreakEvenPnLAmount < RealizedPnL + UnrealizedPnL && BreakEvenTriggered && EquityOkayToTrade)
				{ 
				  	// Clearing this flag also makes the halt banners at the end of the method,
				  	// which require EquityOkayToTrade to be false, eligible to draw from this same
				  	// call.
				  	EquityOkayToTrade = false;
					
					if (Position.MarketPosition == MarketPosition.Long)  
					{
  						// At most one of the two exits applies, because the position is either
  						// long or short. When flat, neither exit runs, but the log entry and the
  						// cyan line still happen.
  						ExitLong("BreakEven", ""); 
					}

					if (Position.MarketPosition == MarketPosition.Short)
					{  
						ExitShort("BreakEven", ""); 
					}
					
					NinjaScript.Log("Break Even PNL reached", NinjaTrader.Cbi.LogLevel.Alert);
	 
	 				if (!EquityOkayToTrade)
					{
		 				// EquityOkayToTrade was just set to false, so the line is drawn whenever
		 				// this block runs. The tag joins a fixed prefix with CurrentBar, giving
		 				// one cyan line per bar it fires on. A barsAgo of -1 places the line one
		 				// bar to the right of the current bar.
		 				Draw.VerticalLine(this, "585" + CurrentBar, -1,Brushes.Cyan);
					}
				}
			}
				
				
			
			/////// EasyTimeStuff A//////////////-------////////////-------///////////-------/////////

if (WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.VWAP_Alone == WEntry || WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.VWAP_Alone == WExit || 
	WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_VWAP == WEntry || WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_TrendLine_Plus_VWAP == WExit || 
	WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_VWAP == WEntry || WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_VWAP == WExit ||     
	WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_VWAP == WEntry ||  WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe.Dchannl_Plus_StepMA_Plus_VWAP == WExit )
			{


		// Reached only when the entry or exit mode is one of the four VWAP-based choices tested
		// above. switchbutton picks the layout: Right shows the last price with long labels at the
		// top right, and Left shows short labels at the top left.
		if (BelviNoLorraVel_switch_buttons.Right == switchbutton)	
		  	{   
				 // IsFirstTickOfBar limits this layout to one refresh per bar, using Close[0] as
				 // seen on that first tick. When Close[0] equals the session VWAP, neither branch
				 // runs and the previous labels stay on the chart.
				 if (Close[0] > ELTENIA2VWAP1.SessionVWAP[0] && IsFirstTickOfBar)  //GGGGBBBBBBBBBBBBBBB
				 {	
			 
			  		 Draw.TextFixed(this, "tag3", "" + marketDataUpdate.Last + " Buyers in Control_______  |\n",TextPosition.TopRight,Brushes.Lime,new SimpleFont("Arial", 16), Brushes.Lime, Brushes.Navy,100);
					 Draw.TextFixed(this, "tag4", "\n Exit Short Positions_______  |",TextPosition.TopRight,Brushes.Pink,new SimpleFont("Arial", 16), Brushes.Transparent, Brushes.Transparent, 100);
				} 
				
				if (Close[0] < ELTENIA2VWAP1.SessionVWAP[0] && IsFirstTickOfBar)  //GGGGBBBBBBBBBBBBBBB	
		   		{
					 Draw.TextFixed(this, "tag3", "" + marketDataUpdate.Last + " =Sellers in Control_______  |\n",TextPosition.TopRight, Brushes.Pink, new SimpleFont("Arial", 16),Brushes.Pink, Brushes.Brown 	, 100);
					 Draw.TextFixed(this, "tag4", "\n Exit Long Positions_______  |",TextPosition.TopRight, Brushes.Lime, new SimpleFont("Arial", 16), Brushes.Transparent, Brushes.Transparent, 100);
				}		
		
		
		}	
	
		if (BelviNoLorraVel_switch_buttons.Left == switchbutton)	
		{   
				// Unlike the right layout, these tests run on every update, so the labels can flip
				// back and forth within a bar as price crosses VWAP.
				if (Close[0] > ELTENIA2VWAP1.SessionVWAP[0])  //GGGGBBBBBBBBBBBBBBB
				 {	
				 
			  		Draw.TextFixed(this, "tag3", "                 Buyers in Control \n",TextPosition.TopLeft, Brushes.Lime,new SimpleFont("Arial", 16), Brushes.Lime, Brushes.Navy,100);
					// The same tag as in the right layout, so switching layouts replaces the text.
					Draw.TextFixed(this, "tag4", "\n                 Exit Short",TextPosition.TopLeft,Brushes.Pink, new SimpleFont("Arial", 16), Brushes.Transparent, Brushes.Transparent, 100);
				}
				
				if (Close[0] < ELTENIA2VWAP1.SessionVWAP[0])  //GGGGBBBBBBBBBBBBBBB	
				{
				 	Draw.TextFixed(this, "tag3", "                 Sellers in Control \n",TextPosition.TopLeft, Brushes.Pink, new SimpleFont("Arial", 16),Brushes.Pink, Brushes.Brown, 100);
					Draw.TextFixed(this, "tag4", "\n                 Exit Long",TextPosition.TopLeft, Brushes.Lime, new SimpleFont("Arial", 16), Brushes.Transparent, Brushes.Transparent, 100);
				}
			
		}	
	} //()-(-_-)-()----()-(-_-)-()---- EasyTimeStuff VWAP()-(-_-)-()----------()-(-_-)-()---- EasyTimeStuff VWAP()-(-_-)-()---- 
               
		
		// peakfortheday only increases during the day (OnBarUpdate starts it again on each
		// session's first bar). It tracks the highest realized plus open profit on every tick,
		// whether the panel below is shown or not.
		if (RealizedPnL+UnrealizedPnL > peakfortheday)		// 12/9/14
		{
			// For example, a peak of 400 followed by a total of 350 leaves peakfortheday at 400,
			// and a later total of 420 raises it to 420.
			peakfortheday = RealizedPnL+UnrealizedPnL;
		}
		
		// The panel is drawn only while Remove_ButtonsClicked is true. When it is false, nothing
		// in this block runs and any objects already drawn with these tags stay as they are.
		if (Remove_ButtonsClicked)		
		{

	// PL_BOX selects the color scheme. SMALL and White draw the same rows under the same tags, and
	// only the brushes differ.
	if ( BelviNoLorraVel_PL_BOX_SIZE.SMALL == PL_BOX ) //sssssss SMALL S M A L L S M A L L S M A L L S M A L L S M A L L S M A L L sssssss SMALL S M A L L  !!!!!!!!!!sssssss SMALL S M A L L S MMMMMMMMMMMMM
	{
	// The background is a line of dashes followed by twelve line breaks, drawn with a transparent
	// text brush so only its cyan outline and black fill show. The break count sets its height so
	// it covers every row stacked above it.
	Draw.TextFixed(this, "BackgroundBox", "-----------------------------------------__------\n\n\n\n\n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Transparent,gPnLFont,Brushes.Cyan,Brushes.Black,100);
	// Text anchored at BottomLeft grows upward, so trailing line breaks choose the row. This
	// two-line label fills the bottom two rows, PnLNumber1 with one trailing break lines up with
	// Unrealized PnL, and PnLNumber2 with none lines up with Today realized PnL. The leading
	// spaces in the numbers push them to the right of the labels.
	Draw.TextFixed(this, "PnL", "      Unrealized PnL:\t\t\nToday realized PnL:",TextPosition.BottomLeft,Brushes.Yellow,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);

	//--Z--
		if (UnrealizedPnL > 0) // 12/9/14
		{
			// The positive, negative and zero branches all draw under one tag, so only one color
			// shows at a time. Values are rounded to two places and then formatted as currency for
			// the current culture; 12.346 becomes 12.35 before formatting.
			Draw.TextFixed(this, "PnLNumber1", "                                  " + Math.Round( UnrealizedPnL, 2).ToString("C2") + "\n",TextPosition.BottomLeft,Brushes.Lime,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}
		
		if (UnrealizedPnL < 0) // 12/9/14
		{
			Draw.TextFixed(this, "PnLNumber1", "                                  " + Math.Round( UnrealizedPnL, 2).ToString("C2") + "\n",TextPosition.BottomLeft,Brushes.Red,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}
		if (UnrealizedPnL == 0) // 12/9/14
		{
			Draw.TextFixed(this, "PnLNumber1", "                                  " + Math.Round( UnrealizedPnL, 2).ToString("C2") + "\n",TextPosition.BottomLeft,Brushes.White,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}

		//---Z---
			if (RealizedPnL > 0) // 12/9/14
			{
				// The realized row follows the same three-way color rule, on the bottom row
				// because it has no trailing break.
				Draw.TextFixed(this, "PnLNumber2", "                                  " + Math.Round( RealizedPnL, 2).ToString("C2"),TextPosition.BottomLeft,Brushes.Lime,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
		
			if (RealizedPnL < 0) // 12/9/14
			{
				Draw.TextFixed(this, "PnLNumber2", "                                  " + Math.Round( RealizedPnL, 2).ToString("C2"),TextPosition.BottomLeft,Brushes.Red,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
		
			if (RealizedPnL == 0) // 12/9/14
			{
				Draw.TextFixed(this, "PnLNumber2", "                                  " + Math.Round( RealizedPnL, 2).ToString("C2"),TextPosition.BottomLeft,Brushes.White,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
		
	// Two trailing breaks place this row above the two PnL rows. The position prints as its enum
	// name followed by the quantity held.
	Draw.TextFixed(this, "MarketPosition", "     Market Position:   " + Position.MarketPosition + " " + Position.Quantity + "\n\n",TextPosition.BottomLeft,Brushes.LightBlue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);

		if (Daily_PLPT == true)
		{
		// Each settings row is drawn under one tag by either its on branch or its OFF branch, so
		// flipping a toggle replaces the text in place. The break counts stack the rows: profit
		// limit four rows up, loss limit three, and the session start and stop rows five to eight.
		Draw.TextFixed(this, "DailyGolas", "      DailyProfitLimit:  +$" + pDailyMaxGain_Amt + " \n\n\n\n",TextPosition.BottomLeft,Brushes.LightGreen,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}
		if (Daily_PLPT == false)

		{
		Draw.TextFixed(this, "DailyGolas", "      DailyProfitLimit:   OFF \n\n\n\n",TextPosition.BottomLeft,Brushes.LightGreen,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}

		if (Daily_LOSST == true)
		{
		Draw.TextFixed(this, "pDailyMaxLoss_Amt", "       DailyLossLimit:   -$" + pDailyMaxLoss_Amt +" \n\n\n",TextPosition.BottomLeft,Brushes.Pink,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}
		if (Daily_LOSST == false)
		{
		Draw.TextFixed(this, "pDailyMaxLoss_Amt", "       DailyLossLimit:   OFF \n\n\n",TextPosition.BottomLeft,Brushes.Pink,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}

		if (TIME_ON_OFFT == true)
		{
		// All four session rows depend on TIME_ON_OFFT alone. Session1Start and the other session
		// values are appended in their default string form.
		Draw.TextFixed(this, "ST", "1-StartTrading:" + Session1Start + " \n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.LightYellow,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}
		if (TIME_ON_OFFT == false)
		{
		Draw.TextFixed(this, "ST", "1-StartTradingTime:  OFF \n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.LightYellow,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}

		if (TIME_ON_OFFT == true)
		{
		Draw.TextFixed(this, "STop", "1-StopTrading:" + Session1End + " \n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.LightYellow,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}
		if (TIME_ON_OFFT == false)
		{
		Draw.TextFixed(this, "STop", "1-StopTradingTime:  OFF \n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.LightYellow,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}

		if (TIME_ON_OFFT == true)
		{
		Draw.TextFixed(this, "ST_2", "2-StartTrading:" + Session2Start + " \n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Gold,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}
		if (TIME_ON_OFFT == false)
		{
		Draw.TextFixed(this, "ST_2", "2-StartTradingTime:  OFF \n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Gold,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}
		if (TIME_ON_OFFT == true)
		{
		Draw.TextFixed(this, "STop_2", "2-StopTrading:" + Session2End + " \n\n\n\n\n",TextPosition.BottomLeft,Brushes.Gold,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}
		if (TIME_ON_OFFT == false)
		{
		Draw.TextFixed(this, "STop_2", "2-StopTradingTime:  OFF \n\n\n\n\n",TextPosition.BottomLeft,Brushes.Gold,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		}	   
	  
										//6.8.14//
		Draw.TextFixed(this, "Trailing2","Trail PnL:" + Math.Round( -pDailyMaxLoss_Amt+peakfortheday, 1).ToString("F") + "\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Pink,Trailing,Brushes.Transparent,Brushes.Transparent,100);

		// The trail figure is peakfortheday minus pDailyMaxLoss_Amt, so a peak of 650 with a loss
		// amount of 500 shows 150. Because peakfortheday was raised to at least the current total
		// earlier in this call, this test comes down to the peak reaching the loss amount, which
		// means a trail figure of zero or more turns the text lime.
		if (RealizedPnL+UnrealizedPnL >= pDailyMaxLoss_Amt || peakfortheday >= pDailyMaxLoss_Amt)
			{
				Draw.TextFixed(this, "Trailing2","Trail PnL:" + Math.Round( -pDailyMaxLoss_Amt+peakfortheday, 1).ToString("F") + "\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Lime,Trailing,Brushes.Transparent,Brushes.Transparent,100);
			}
		
		// These OFF checks come after the value draws and reuse the Trailing2 tag, so either
		// switch being off replaces the figure drawn just above.
		if (Daily_LOSST == false)

			{
				Draw.TextFixed(this, "Trailing2","Trail PnL: OFF\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.White,Trailing,Brushes.Transparent,Brushes.Transparent,100);
			}
	
		if (UseTrailingPnL_Loss == false)

			{
				Draw.TextFixed(this, "Trailing2","Trail PnL: OFF\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.White,Trailing,Brushes.Transparent,Brushes.Transparent,100);
			}
	
		// The setup row is the topmost, at twelve breaks, matching the background's height.
		Draw.TextFixed(this, "setup", "SetUp:# " + setup + " \n\n\n\n\n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Yellow,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);

				// DateTime.Now is the computer's local clock, not the bar time, so during playback
				// or historical processing it differs from the chart's time.
				Draw.TextFixed(this, "Time","   CurrentDate:" + DateTime.Now + "\n\n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Cyan,gPnLFont ,Brushes.Transparent,Brushes.Transparent,100);
}
		// Same rows, tags and break counts as the SMALL panel, in dark text on a white fill with a
		// black outline. Because both schemes share the tags, switching PL_BOX replaces the
		// objects of the previous scheme.
		if (BelviNoLorraVel_PL_BOX_SIZE.White == PL_BOX ) //wwwwwwwwww White W h i t e W h i t e W h i te W h i t e W h i t e wwwwwwwwww White W h i t e
		{
			Draw.TextFixed(this, "BackgroundBox", "-----------------------------------------__------\n\n\n\n\n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Transparent,gPnLFont,Brushes.Black, Brushes.White,100);
			Draw.TextFixed(this, "PnL", "      Unrealized PnL:\t\t\nToday realized PnL:",TextPosition.BottomLeft,Brushes.Black, gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
		

		//--Z--
			if (UnrealizedPnL > 0) // 12/9/14
			{
				Draw.TextFixed(this, "PnLNumber1", "                                  " + Math.Round( UnrealizedPnL, 2).ToString("C2") + "\n",TextPosition.BottomLeft,Brushes.DarkGreen,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
			
			if (UnrealizedPnL < 0) // 12/9/14
			{
				Draw.TextFixed(this, "PnLNumber1", "                                  " + Math.Round( UnrealizedPnL, 2).ToString("C2") + "\n",TextPosition.BottomLeft,Brushes.Red,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
			if (UnrealizedPnL == 0) // 12/9/14
			{
				Draw.TextFixed(this, "PnLNumber1", "                                  " + Math.Round( UnrealizedPnL, 2).ToString("C2") + "\n",TextPosition.BottomLeft,Brushes.Black,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}

			//---Z---
				if (RealizedPnL > 0) // 12/9/14
				{
					Draw.TextFixed(this, "PnLNumber2", "                                  " + Math.Round( RealizedPnL, 2).ToString("C2"),TextPosition.BottomLeft,Brushes.DarkGreen,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
				}
			
				if (RealizedPnL < 0) // 12/9/14
				{
					Draw.TextFixed(this, "PnLNumber2", "                                  " + Math.Round( RealizedPnL, 2).ToString("C2"),TextPosition.BottomLeft,Brushes.Red,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
				}
			
				if (RealizedPnL == 0) // 12/9/14
				{
					Draw.TextFixed(this, "PnLNumber2", "                                  " + Math.Round( RealizedPnL, 2).ToString("C2"),TextPosition.BottomLeft,Brushes.Black,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
				}

		Draw.TextFixed(this, "MarketPosition", "     Market Position:   " + Position.MarketPosition + " " + Position.Quantity + "\n\n",TextPosition.BottomLeft,Brushes.Black,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);

			if (Daily_PLPT == true)
			{
			Draw.TextFixed(this, "DailyGolas", "      DailyProfitLimit:  +$" + pDailyMaxGain_Amt + " \n\n\n\n",TextPosition.BottomLeft,Brushes.DarkGreen,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
			if (Daily_PLPT == false)
			
			{
			Draw.TextFixed(this, "DailyGolas", "      DailyProfitLimit:   OFF \n\n\n\n",TextPosition.BottomLeft,Brushes.DarkGreen,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}

			if (Daily_LOSST == true)
			{
			Draw.TextFixed(this, "pDailyMaxLoss_Amt", "       DailyLossLimit:   -$" + pDailyMaxLoss_Amt +" \n\n\n",TextPosition.BottomLeft,Brushes.Red,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
			if (Daily_LOSST == false)
			{
			Draw.TextFixed(this, "pDailyMaxLoss_Amt", "       DailyLossLimit:   OFF \n\n\n",TextPosition.BottomLeft,Brushes.Red,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}

			if (TIME_ON_OFFT == true)
			{
			Draw.TextFixed(this, "ST", "1-StartTrading:" + Session1Start + " \n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.DarkBlue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
			if (TIME_ON_OFFT == false)
			{
			Draw.TextFixed(this, "ST", "1-StartTradingTime:  OFF \n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.DarkBlue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}

			if (TIME_ON_OFFT == true)
			{
			Draw.TextFixed(this, "STop", "1-StopTrading:" + Session1End + " \n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.DarkBlue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
			if (TIME_ON_OFFT == false)
			{
			Draw.TextFixed(this, "STop", "1-StopTradingTime:  OFF \n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.DarkBlue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}

			if (TIME_ON_OFFT == true)
			{
			Draw.TextFixed(this, "ST_2", "2-StartTrading:" + Session2Start + " \n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Blue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
			if (TIME_ON_OFFT == false)
			{
			Draw.TextFixed(this, "ST_2", "2-StartTradingTime:  OFF \n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Blue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
			if (TIME_ON_OFFT == true)
			{
			Draw.TextFixed(this, "STop_2", "2-StopTrading:" + Session2End + " \n\n\n\n\n",TextPosition.BottomLeft,Brushes.Blue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}
			if (TIME_ON_OFFT == false)
			{
			Draw.TextFixed(this, "STop_2", "2-StopTradingTime:  OFF \n\n\n\n\n",TextPosition.BottomLeft,Brushes.Blue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
			}	   
		  
											//6.8.14//
			Draw.TextFixed(this, "Trailing2","Trail PnL:" + Math.Round( -pDailyMaxLoss_Amt+peakfortheday, 1).ToString("F") + "\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Red,Trailing,Brushes.Transparent,Brushes.Transparent,100);

			// Same trail rule as the SMALL panel: red while the peak is below the loss amount,
			// dark green at or above it.
			if (RealizedPnL+UnrealizedPnL >= pDailyMaxLoss_Amt || peakfortheday >= pDailyMaxLoss_Amt)
				{
					Draw.TextFixed(this, "Trailing2","Trail PnL:" + Math.Round( -pDailyMaxLoss_Amt+peakfortheday, 1).ToString("F") + "\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.DarkGreen,Trailing,Brushes.Transparent,Brushes.Transparent,100);
				}
			
			if (Daily_LOSST == false)

				{
					Draw.TextFixed(this, "Trailing2","Trail PnL: OFF\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Black,Trailing,Brushes.Transparent,Brushes.Transparent,100);
				}
		
			if (UseTrailingPnL_Loss == false)

				{
					Draw.TextFixed(this, "Trailing2","Trail PnL: OFF\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Black,Trailing,Brushes.Transparent,Brushes.Transparent,100);
				}
			Draw.TextFixed(this, "setup", "SetUp:# " + setup + " \n\n\n\n\n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Blue,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);

					Draw.TextFixed(this, "Time","   CurrentDate:" + DateTime.Now + "\n\n\n\n\n\n\n\n\n",TextPosition.BottomLeft,Brushes.Black,gPnLFont,Brushes.Transparent,Brushes.Transparent,100);
    	}
		}

		//  PnL ON Chart Stuff 12/9/14
		if (RealizedPnL > 0 && Daily_PLPT == true && EquityOkayToTrade == false)
		 {
			 // Both halt banners share the DlyMaxlHalt tag at the center, sized by POP_UP_BOX, and
			 // both need EquityOkayToTrade to be false. The break-even step also clears that flag,
			 // so a break-even exit with positive realized profit and Daily_PLPT on shows Daily
			 // Profit Hit as well. When neither test holds, a banner already drawn stays.
			 Draw.TextFixed(this, "DlyMaxlHalt", " Daily Profit Hit + " + Math.Round( RealizedPnL, 2).ToString("C"), TextPosition.Center, Brushes.Green, new SimpleFont("Arial", POP_UP_BOX),Brushes.Green,Brushes.White, 100);
		}

		if (RealizedPnL < 0 && UseTrailingPnL_Loss == false && EquityOkayToTrade == false)
		{
			 // The loss banner depends on UseTrailingPnL_Loss being off, not on Daily_LOSST. The
			 // two banner tests exclude each other through the sign of RealizedPnL, so at most one
			 // banner is drawn per call.
			 Draw.TextFixed(this, "DlyMaxlHalt", " Daily Loss Hit - " + Math.Round( RealizedPnL, 2).ToString("C"), TextPosition.Center,Brushes.Red, new SimpleFont("Arial", POP_UP_BOX),Brushes.Red,Brushes.White, 100);
		}		
		//————————————————Extra Profit Notice/\ —//—//—/\
			if (extra_PnL && extraProfitOn)
			{
				Draw.TextFixed(this, "tag133", "Extra Profit", 
				TextPosition.BottomRight,
				Brushes.Lime,
				new SimpleFont("Arial", 15), Brushes.Lime, Brushes.Black, 50);
			}		
		//————————————————Extra Profit Notice/\ —//—//—/\	
			if (extraProfitOn == false)
				{
					// Removal happens only when extraProfitOn is false. With extraProfitOn true
					// but extra_PnL false, a notice drawn earlier stays on the chart.
					RemoveDrawObject("tag133"); // For removing
				}	
		}
	}
}
