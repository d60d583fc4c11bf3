/*
 * Handles a click on the break-even button: it re-arms or tightens the protective orders tied to
 * the strategy's entry signal names for four legs, in both long and short form. While flat, it
 * restores each leg's configured tick or pip distance. While long or short, if the last close is
 * more than one tick past the average entry price, it moves stops to one tick beyond that average.
 * An optional trailing-stop pass runs first when Block is set, then a stop-loss pass keyed by each
 * leg's stop type, and finally the legStops array is written after PutBackLegs runs when the held
 * side differs from legStopsDirection.
 */
#region Using declarations
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Windows;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.Core;
using NinjaTrader.Gui.SuperDom;
using System.Windows.Controls;

#endregion

//This namespace holds Strategies in this folder and is required. Do not change it.
namespace NinjaTrader.NinjaScript.Strategies
{
    public partial class WaveSwingTraderELTENIA : Strategy
    {
			#region Misc

		/// <summary>
		/// Routed-event handler with no return value. Every effect is a NinjaTrader Set* call or a
		/// write to legStops. The in-position branches read Close[0] and Position.AveragePrice as
		/// they stand when the click is handled, so the same click can act or do nothing depending
		/// on the latest close.
		/// </summary>
		private void BEvenStopClick(object sender, RoutedEventArgs e) 
		{
			// An as-cast yields null instead of throwing when sender is not a Button. Every
			// in-position branch and the final legStops block require button != null, so such a
			// call only reaches the flat branches, which restore distances and never move anything
			// to break-even.
			Button button = sender as Button;
			
			// When Block is false, the whole trailing-stop pass is skipped and only the
			// SetStopLoss pass below runs. When true, trailing stops are registered first, so for
			// a signal that gets both kinds of call on this click, the stop-loss call comes after
			// the trail call.
			if (Block)
			{
				//LONG BEvenStop Price Calculation
				if (Position.MarketPosition == MarketPosition.Flat)
				{
					//Ticks
				  	if (pEntry_1_Qty > 0)	{ SetTrailStop("LE1", CalculationMode.Ticks, pStopLoss_Ticks, true); }
			    	
					// Flat branch: leg 1's trail distance is re-armed in ticks on all three of its
					// long names (LE1 above, LM_E1 and TLE1). An entry submitted under any of them
					// therefore gets the same trail. The trailing true argument is NinjaTrader's
					// isSimulatedStop flag, so these trails are simulated.
					if (pEntry_1_Qty > 0)	{ SetTrailStop("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, true); }

					// Each call is guarded by pEntry_1_Qty > 0. A leg configured with zero or
					// negative quantity gets no trail call at all on this click.
					if (pEntry_1_Qty > 0)	{ SetTrailStop("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, true); }

			     	// Leg 2 switches the distance to bStopLoss_Ticks, while the guard reads
			     	// pEntry_2_Qty. Each leg's trail is therefore gated by that leg's own
			     	// quantity, not by leg 1's.
			     	if (pEntry_2_Qty > 0)	{ SetTrailStop("LE2", CalculationMode.Ticks, bStopLoss_Ticks, true); }

			    	if (pEntry_2_Qty > 0)	{ SetTrailStop("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, true); }

					if (pEntry_2_Qty > 0)	{ SetTrailStop("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, true); }

			      	// Leg 3 pairs pEntry_3_Qty with cStopLoss_Ticks. For example, with
			      	// cStopLoss_Ticks = 12 and TickSize 0.25, an LE3 long would trail 3.00 points
			      	// behind price.
			      	if (pEntry_3_Qty > 0)	{ SetTrailStop("LE3", CalculationMode.Ticks, cStopLoss_Ticks, true); }

			    	if (pEntry_3_Qty > 0)	{ SetTrailStop("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, true); }

					if (pEntry_3_Qty > 0)	{ SetTrailStop("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, true); }

			       	// Leg 4 pairs pEntry_4_Qty with eStopLoss_Ticks, following the same three-name
			       	// pattern as legs 1 to 3.
			       	if (pEntry_4_Qty > 0)	{ SetTrailStop("LE4", CalculationMode.Ticks, eStopLoss_Ticks, true); }

			     	if (pEntry_4_Qty > 0)	{ SetTrailStop("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, true); }

					if (pEntry_4_Qty > 0)	{ SetTrailStop("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, true); }
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
					// Long branch: reached only when long, when the sender is a Button, and when
					// Close[0] is strictly above AveragePrice + 1 tick. With AveragePrice 4500.00
					// and TickSize 0.25, Close[0] must exceed 4500.25, and each trail is then set
					// to the absolute price 4500.25 through CalculationMode.Price. A close of
					// exactly 4500.25 changes nothing.
					if (pEntry_1_Qty > 0)	{ SetTrailStop("LE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }
		    	
					// The price is the same for every leg because it comes from the single
					// position average, not from each leg's own fill. Legs that filled at
					// different prices all get one common break-even level.
					if (pEntry_1_Qty > 0)	{ SetTrailStop("LM_E1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

					if (pEntry_1_Qty > 0)	{ SetTrailStop("TLE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

		     		// The quantity guards still apply per leg here. A leg with zero quantity is
		     		// not moved even when the price condition holds.
		     		if (pEntry_2_Qty > 0)	{ SetTrailStop("LE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

			    	if (pEntry_2_Qty > 0)	{ SetTrailStop("LM_E2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

					if (pEntry_2_Qty > 0)	{ SetTrailStop("TLE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

			      	if (pEntry_3_Qty > 0)	{ SetTrailStop("LE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

			    	if (pEntry_3_Qty > 0)	{ SetTrailStop("LM_E3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

					if (pEntry_3_Qty > 0)	{ SetTrailStop("TLE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

			       	if (pEntry_4_Qty > 0)	{ SetTrailStop("LE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

			     	if (pEntry_4_Qty > 0)	{ SetTrailStop("LM_E4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }

		        	if (pEntry_4_Qty > 0)	{ SetTrailStop("TLE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, true); }
				}
				
				//SHORT BEvenStop Price Calculation
				if (Position.MarketPosition == MarketPosition.Flat)
				{
					//Ticks
				  	if (pEntry_1_Qty > 0)	{ SetTrailStop("SE1", CalculationMode.Ticks, pStopLoss_Ticks, true); }
			    	
					// Short leg 1 names get pStopLoss_Ticks just as the long names do. This flat
					// block runs on the same click as the long flat block above, because each
					// tests MarketPosition.Flat on its own, so both directions are re-armed
					// together.
					if (pEntry_1_Qty > 0)	{ SetTrailStop("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, true); }

					if (pEntry_1_Qty > 0)	{ SetTrailStop("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, true); }

			     	// Tick distances carry no sign. NinjaTrader places a tick-mode trail on the
			     	// protective side of the entry's direction, so the same bStopLoss_Ticks value
			     	// serves the SE2, SM_E2 and TSE2 shorts.
			     	if (pEntry_2_Qty > 0)	{ SetTrailStop("SE2", CalculationMode.Ticks, bStopLoss_Ticks, true); }

			    	if (pEntry_2_Qty > 0)	{ SetTrailStop("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, true); }

					if (pEntry_2_Qty > 0)	{ SetTrailStop("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, true); }

			      	if (pEntry_3_Qty > 0)	{ SetTrailStop("SE3", CalculationMode.Ticks, cStopLoss_Ticks, true); }

			    	if (pEntry_3_Qty > 0)	{ SetTrailStop("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, true); }

					if (pEntry_3_Qty > 0)	{ SetTrailStop("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, true); }

			       	if (pEntry_4_Qty > 0)	{ SetTrailStop("SE4", CalculationMode.Ticks, eStopLoss_Ticks, true); }

			     	if (pEntry_4_Qty > 0)	{ SetTrailStop("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, true); }

					if (pEntry_4_Qty > 0)	{ SetTrailStop("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, true); }
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
					// Short branch mirrors the long one with the signs flipped: Close[0] must be
					// strictly below AveragePrice - 1 tick. With AveragePrice 1.1000 and TickSize
					// 0.0001, a close of 1.0998 qualifies and each guarded leg's trail goes to
					// 1.0999. A close of 1.0999 leaves the trails untouched.
					if (pEntry_1_Qty > 0)	{ SetTrailStop("SE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }
		    	
					if (pEntry_1_Qty > 0)	{ SetTrailStop("SM_E1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

					if (pEntry_1_Qty > 0)	{ SetTrailStop("TSE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

		     		// Only short signal names are touched here. The long names were handled in the
		     		// long branch, which cannot have acted while the position reads Short.
		     		if (pEntry_2_Qty > 0)	{ SetTrailStop("SE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

			    	if (pEntry_2_Qty > 0)	{ SetTrailStop("SM_E2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

					if (pEntry_2_Qty > 0)	{ SetTrailStop("TSE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

			      	if (pEntry_3_Qty > 0)	{ SetTrailStop("SE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

			    	if (pEntry_3_Qty > 0)	{ SetTrailStop("SM_E3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

					if (pEntry_3_Qty > 0)	{ SetTrailStop("TSE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

			       	if (pEntry_4_Qty > 0)	{ SetTrailStop("SE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

			     	if (pEntry_4_Qty > 0)	{ SetTrailStop("SM_E4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }

		        	if (pEntry_4_Qty > 0)	{ SetTrailStop("TSE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, true); }
				}
			}
			
			#region StopLoss Price Settings
			
			//LONG pStopLoss
			if (pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
			{
				// StopLoss_Ticks legs: while flat, a fixed stop pStopLoss_Ticks ticks from entry
				// is re-armed on leg 1's long names. This and every SetStopLoss call below pass
				// false for isSimulatedStop, unlike the simulated trails above.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
				  	// The stop-loss pass has no pEntry_n_Qty guard. A leg's stop is set whenever
				  	// its type field matches, whatever that leg's quantity.
				  	SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
		    	
					SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);

					SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
					// Long break-even uses the same trigger as the trailing-stop pass, and the
					// stop moves to AveragePrice + 1 tick. If the close has not cleared that
					// level, nothing is sent and any existing stop for these names is left as it
					// was.
					SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
		    	
					SetStopLoss("LM_E1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG bStopLoss
			if (bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
			{
				// Each leg's block tests its own type field, so legs can run different stop modes
				// side by side. Leg 2 is driven by bStopLoss_Type and bStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			     	SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

			    	SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);

					SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			     	// Leg 2's break-even price is identical to leg 1's because both derive from
			     	// Position.AveragePrice.
			     	SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			    	SetStopLoss("LM_E2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG cStopLoss
			if (cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
			{
				// Leg 3 follows cStopLoss_Type and cStopLoss_Ticks under the same flat and long
				// rules.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			      	SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

			    	SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);

					SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			      	// The long-side test is repeated in every block rather than computed once.
			      	// Each block reads Close[0] and AveragePrice afresh.
			      	SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			    	SetStopLoss("LM_E3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG eStopLoss
			if (eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
			{
				// Leg 4 follows eStopLoss_Type and eStopLoss_Ticks. With all four types set to
				// StopLoss_Ticks, a click while flat issues twelve long and twelve short
				// SetStopLoss calls in the tick blocks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			       	SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

			     	SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);

					SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			       	// A long position never reaches the short blocks' in-position branches, so
			       	// only long names move here.
			       	SetStopLoss("LE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			     	SetStopLoss("LM_E4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//SHORT pStopLoss
			if (pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
			{
				// Short StopLoss_Ticks blocks repeat the long ones for the short signal names.
				// While flat, the long and short blocks for the same leg both run, resetting that
				// leg's names in both directions.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
				  	SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
		    	
					SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);

					SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
					// Short break-even stop: Close[0] must be strictly below AveragePrice -
					// TickSize, and the stop is placed at that same price, one tick under the
					// average entry.
					SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
		    	
					SetStopLoss("SM_E1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT bStopLoss
			if (bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
			{
				// Leg 2 short names take bStopLoss_Ticks while flat, matching the distance used
				// for the long names.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			     	SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

			    	SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);

					SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			     	// Same short trigger as leg 1. For a short at 2000.0 with TickSize 0.5, a
			     	// close of 1999.0 moves the stop to 1999.5.
			     	SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			    	SetStopLoss("SM_E2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT cStopLoss
			if (cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
			{
				// Leg 3 short names follow cStopLoss_Type and cStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			      	SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

			    	SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);

					SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			      	// The break-even price does not depend on cStopLoss_Ticks; the configured
			      	// distance only matters in the flat branch.
			      	SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			    	SetStopLoss("SM_E3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT eStopLoss
			if (eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Ticks)
			{
				// Leg 4 short names follow eStopLoss_Type and eStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			       	SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

			     	SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);

					SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			       	// This is the last StopLoss_Ticks call; the pip, bar-trail and break-even
			       	// sections that follow repeat the same layout.
			       	SetStopLoss("SE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			     	SetStopLoss("SM_E4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//LONG pStopLoss
			if (pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
			{
				// The type sections are separate if statements, but each leg's type field holds a
				// single value. At most one of the four sections therefore acts on a given leg per
				// click.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
				  	// StopLoss_Pips legs use CalculationMode.Pips while flat, but the distance
				  	// still comes from the *_Ticks field. For example, pStopLoss_Ticks = 20 means
				  	// 20 pips, which on a pair with a 0.00001 tick is 200 ticks.
				  	SetStopLoss("LE1", CalculationMode.Pips, pStopLoss_Ticks, false);
		    	
					SetStopLoss("LM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);

					SetStopLoss("TLE1", CalculationMode.Pips, pStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
					// The in-position branch matches the tick version exactly. Break-even is
					// always an absolute price, so the pip setting only affects the flat-time
					// distance.
					SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
		    	
					SetStopLoss("LM_E1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG bStopLoss
			if (bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
			{
				// Leg 2 in pip mode reads bStopLoss_Ticks as a pip count.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			     	SetStopLoss("LE2", CalculationMode.Pips, bStopLoss_Ticks, false);

			    	SetStopLoss("LM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);

					SetStopLoss("TLE2", CalculationMode.Pips, bStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			     	// The one-tick offset is TickSize, not one pip, even for pip-mode legs.
			     	SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			    	SetStopLoss("LM_E2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG cStopLoss
			if (cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
			{
				// Leg 3 in pip mode reads cStopLoss_Ticks as a pip count.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			      	SetStopLoss("LE3", CalculationMode.Pips, cStopLoss_Ticks, false);

			    	SetStopLoss("LM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);

					SetStopLoss("TLE3", CalculationMode.Pips, cStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			      	// The long break-even trigger and price are unchanged from the tick sections.
			      	SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			    	SetStopLoss("LM_E3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG eStopLoss
			if (eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
			{
				// Leg 4 in pip mode reads eStopLoss_Ticks as a pip count.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			       	SetStopLoss("LE4", CalculationMode.Pips, eStopLoss_Ticks, false);

			     	SetStopLoss("LM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);

					SetStopLoss("TLE4", CalculationMode.Pips, eStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			       	// Long side finished for pip-mode legs; the short pip blocks below mirror
			       	// them.
			       	SetStopLoss("LE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			     	SetStopLoss("LM_E4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//SHORT pStopLoss
			if (pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
			{
				if (Position.MarketPosition == MarketPosition.Flat)
				{
				  	// Short leg 1 in pip mode also reads pStopLoss_Ticks as pips. The flat long
				  	// and short blocks run together.
				  	SetStopLoss("SE1", CalculationMode.Pips, pStopLoss_Ticks, false);
		    	
					SetStopLoss("SM_E1", CalculationMode.Pips, pStopLoss_Ticks, false);

					SetStopLoss("TSE1", CalculationMode.Pips, pStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
					// Short pip-mode legs move to AveragePrice - TickSize on a qualifying close,
					// like every other short section.
					SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
		    	
					SetStopLoss("SM_E1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT bStopLoss
			if (bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
			{
				// Leg 2 short, pip mode, distance from bStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			     	SetStopLoss("SE2", CalculationMode.Pips, bStopLoss_Ticks, false);

			    	SetStopLoss("SM_E2", CalculationMode.Pips, bStopLoss_Ticks, false);

					SetStopLoss("TSE2", CalculationMode.Pips, bStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			     	SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			    	SetStopLoss("SM_E2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT cStopLoss
			if (cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
			{
				// Leg 3 short, pip mode, distance from cStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			      	SetStopLoss("SE3", CalculationMode.Pips, cStopLoss_Ticks, false);

			    	SetStopLoss("SM_E3", CalculationMode.Pips, cStopLoss_Ticks, false);

					SetStopLoss("TSE3", CalculationMode.Pips, cStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			      	SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			    	SetStopLoss("SM_E3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT eStopLoss
			if (eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.StopLoss_Pips)
			{
				// Leg 4 short, pip mode, distance from eStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			       	SetStopLoss("SE4", CalculationMode.Pips, eStopLoss_Ticks, false);

			     	SetStopLoss("SM_E4", CalculationMode.Pips, eStopLoss_Ticks, false);

					SetStopLoss("TSE4", CalculationMode.Pips, eStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			       	// Last pip-mode call; the TrailStop_by_Bar sections follow.
			       	SetStopLoss("SE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			     	SetStopLoss("SM_E4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//LONG pStopLoss
			if (pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar)
			{
				// TrailStop_by_Bar legs get a plain tick-distance stop loss while flat, not a
				// SetTrailStop. This handler only sets the initial distance and the in-position
				// break-even price for them, and the final block also writes their legStops
				// entries.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
				  	SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
		    	
					SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);

					SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
					// On a qualifying long, bar-trail legs get the same AveragePrice + 1 tick stop
					// as the other types. The final block records that same price in legStops.
					SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
		    	
					SetStopLoss("LM_E1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG bStopLoss
			if (bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar)
			{
				// Leg 2 bar-trail uses bStopLoss_Ticks in tick mode while flat.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			     	SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

			    	SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);

					SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			     	// The break-even price sent here equals the value later stored in legStops[1]
			     	// for a long.
			     	SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			    	SetStopLoss("LM_E2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG cStopLoss
			if (cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar)
			{
				// Leg 3 bar-trail uses cStopLoss_Ticks in tick mode while flat.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			      	SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

			    	SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);

					SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			      	SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			    	SetStopLoss("LM_E3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG eStopLoss
			if (eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar)
			{
				// Leg 4 bar-trail uses eStopLoss_Ticks in tick mode while flat.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			       	SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

			     	SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);

					SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			       	SetStopLoss("LE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			     	SetStopLoss("LM_E4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//SHORT pStopLoss
			if (pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar)
			{
				// Short bar-trail legs mirror the long ones on the short signal names.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
				  	SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
		    	
					SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);

					SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
					// The stop sent here matches what the final block writes for a short,
					// AveragePrice - TickSize.
					SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
		    	
					SetStopLoss("SM_E1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT bStopLoss
			if (bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar)
			{
				// Leg 2 short bar-trail, distance from bStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			     	SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

			    	SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);

					SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			     	SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			    	SetStopLoss("SM_E2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT cStopLoss
			if (cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar)
			{
				// Leg 3 short bar-trail, distance from cStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			      	SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

			    	SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);

					SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			      	SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			    	SetStopLoss("SM_E3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT eStopLoss
			if (eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar)
			{
				// Leg 4 short bar-trail, distance from eStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			       	SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

			     	SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);

					SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			       	// Bar-trail short section ends here; BreakEven_Stop sections follow with the
			       	// same layout.
			       	SetStopLoss("SE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			     	SetStopLoss("SM_E4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//LONG pStopLoss
			if (pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.BreakEven_Stop)
			{
				if (Position.MarketPosition == MarketPosition.Flat)
				{
				  	// On this click, BreakEven_Stop legs behave like StopLoss_Ticks legs: a tick
				  	// distance while flat, and AveragePrice ± 1 tick once price has moved more
				  	// than a tick in the position's favour.
				  	SetStopLoss("LE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
		    	
					SetStopLoss("LM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);

					SetStopLoss("TLE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
					// These legs are also listed in the final block, so their legStops entries are
					// set to this same price.
					SetStopLoss("LE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
		    	
					SetStopLoss("LM_E1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE1", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG bStopLoss
			if (bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.BreakEven_Stop)
			{
				// Leg 2 break-even type, distance from bStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			     	SetStopLoss("LE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

			    	SetStopLoss("LM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);

					SetStopLoss("TLE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			     	SetStopLoss("LE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			    	SetStopLoss("LM_E2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE2", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG cStopLoss
			if (cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.BreakEven_Stop)
			{
				// Leg 3 break-even type, distance from cStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			      	SetStopLoss("LE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

			    	SetStopLoss("LM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);

					SetStopLoss("TLE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			      	SetStopLoss("LE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			    	SetStopLoss("LM_E3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE3", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//LONG eStopLoss
			if (eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.BreakEven_Stop)
			{
				// Leg 4 break-even type, distance from eStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			       	SetStopLoss("LE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

			     	SetStopLoss("LM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);

					SetStopLoss("TLE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Long && button != null && Close[0] > Position.AveragePrice + 1 * TickSize)
				{
			       	SetStopLoss("LE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

			     	SetStopLoss("LM_E4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);

					SetStopLoss("TLE4", CalculationMode.Price, Position.AveragePrice + 1 * TickSize, false);
				}
			}
			
			//SHORT pStopLoss
			if (pStopLoss_Type == BelviNoLorraVel_StopLoss_Type.BreakEven_Stop)
			{
				if (Position.MarketPosition == MarketPosition.Flat)
				{
				  	// Short break-even-type legs re-arm their tick distance while flat, together
				  	// with the long block above.
				  	SetStopLoss("SE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
		    	
					SetStopLoss("SM_E1", CalculationMode.Ticks, pStopLoss_Ticks, false);

					SetStopLoss("TSE1", CalculationMode.Ticks, pStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
					// For a short at 75.00 with TickSize 0.01, a close of 74.98 passes (below
					// 74.99) and moves the stop to 74.99.
					SetStopLoss("SE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
		    	
					SetStopLoss("SM_E1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE1", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT bStopLoss
			if (bStopLoss_Type == BelviNoLorraVel_StopLoss_Type.BreakEven_Stop)
			{
				// Leg 2 short break-even type, distance from bStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			     	SetStopLoss("SE2", CalculationMode.Ticks, bStopLoss_Ticks, false);

			    	SetStopLoss("SM_E2", CalculationMode.Ticks, bStopLoss_Ticks, false);

					SetStopLoss("TSE2", CalculationMode.Ticks, bStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			     	SetStopLoss("SE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			    	SetStopLoss("SM_E2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE2", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT cStopLoss
			if (cStopLoss_Type == BelviNoLorraVel_StopLoss_Type.BreakEven_Stop)
			{
				// Leg 3 short break-even type, distance from cStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			      	SetStopLoss("SE3", CalculationMode.Ticks, cStopLoss_Ticks, false);

			    	SetStopLoss("SM_E3", CalculationMode.Ticks, cStopLoss_Ticks, false);

					SetStopLoss("TSE3", CalculationMode.Ticks, cStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			      	SetStopLoss("SE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			    	SetStopLoss("SM_E3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE3", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			
			//SHORT eStopLoss
			if (eStopLoss_Type == BelviNoLorraVel_StopLoss_Type.BreakEven_Stop)
			{
				// Leg 4 short break-even type, distance from eStopLoss_Ticks.
				if (Position.MarketPosition == MarketPosition.Flat)
				{
			       	SetStopLoss("SE4", CalculationMode.Ticks, eStopLoss_Ticks, false);

			     	SetStopLoss("SM_E4", CalculationMode.Ticks, eStopLoss_Ticks, false);

					SetStopLoss("TSE4", CalculationMode.Ticks, eStopLoss_Ticks, false);
				}
				else if (Position.MarketPosition == MarketPosition.Short && button != null && Close[0] < Position.AveragePrice - 1 * TickSize)
				{
			       	// Last SetStopLoss call in the handler; the legStops update below runs after
			       	// all order calls.
			       	SetStopLoss("SE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

			     	SetStopLoss("SM_E4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);

					SetStopLoss("TSE4", CalculationMode.Price, Position.AveragePrice - 1 * TickSize, false);
				}
			}
			#endregion

			// The break-even price is now the stop of the legs whose stops FollowIndicators moves
			// (TrailStop_by_Bar, BreakEven_Stop), so that it only moves them further in the
			// position's favour.
			int held = Position.MarketPosition == MarketPosition.Long ? 1 : Position.MarketPosition == MarketPosition.Short ? -1 : 0;
			// held is +1 when long, -1 when short and 0 when flat, so multiplying by the price
			// difference folds both sides into the same test the branches above use. Long at
			// 100.00, TickSize 0.25, Close 100.50: 1 × 0.50 > 0.25 passes. Short at 100.00 with
			// Close 100.25: -1 × 0.25 fails.
			if (button != null && held != 0 && held * (Close[0] - Position.AveragePrice) > 1 * TickSize)
			{
				// Index 0 holds leg 1's type (p), 1 leg 2's (b), 2 leg 3's (c) and 3 leg 4's (e).
				// legStops is indexed by the same leg number, so this order must match it.
				BelviNoLorraVel_StopLoss_Type[] types = { pStopLoss_Type, bStopLoss_Type, cStopLoss_Type, eStopLoss_Type };
				// When the held side differs from legStopsDirection, PutBackLegs(held) is called
				// before any legStops entry is written, so the writes below always land after it.
				if (held != legStopsDirection)
					PutBackLegs(held);
				// Only TrailStop_by_Bar and BreakEven_Stop legs are written; StopLoss_Ticks and
				// StopLoss_Pips legs keep their current legStops values. The stored price is
				// AveragePrice + held × TickSize, so a short at 50.00 with TickSize 0.01 stores
				// 49.99, the same price the SetStopLoss calls above sent.
				for (int leg = 0; leg < 4; leg++)
					if (types[leg] == BelviNoLorraVel_StopLoss_Type.TrailStop_by_Bar || types[leg] == BelviNoLorraVel_StopLoss_Type.BreakEven_Stop)
						legStops[leg] = Position.AveragePrice + held * TickSize;
			}
		}
		#endregion
    }
}
