/*
 * Trades around a WSTemaSlopCOLOR line of Close within a daily time window. It enters when a close
 * clears that line by a threshold, and exits when a bar lies wholly on the far side of an EMA of
 * the same period. The Trend field carries state between bars: it returns to 0 while flat, a long
 * entry sets it to 2 and a short entry sets it to 1, and those values admit only the opposite
 * entry, which reverses the position. A percentage profit target and stop loss are attached at
 * Configure.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.NinjaScript.Strategies
{
	public class ema : Strategy
	{
		private WSTemaSlopCOLOR EMASlopeColor1;
		private EMA EMA1;
		/// <summary>
		/// Gates every entry; it starts true and is set back to true on each new day.
		/// </summary>
		private bool DaysOk;
		/// <summary>
		/// 0 lets either entry fire; 2 follows a long entry and admits only a short; 1 follows a
		/// short entry and admits only a long.
		/// </summary>
		private int Trend;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"Enter the description for your new custom Strategy here.";
				Name										= "ema";
				Calculate									= Calculate.OnBarClose;
				EntriesPerDirection							= 1; // ENTRIES PER DIRECTION
				EntryHandling								= EntryHandling.AllEntries;
				IsExitOnSessionCloseStrategy				= true;
				ExitOnSessionCloseSeconds					= 30; //Exit on session close seconds
				IsFillLimitOnTouch							= false;
				MaximumBarsLookBack							= MaximumBarsLookBack.TwoHundredFiftySix;
				OrderFillResolution							= OrderFillResolution.Standard;
				Slippage									= 0;
				StartBehavior								= StartBehavior.WaitUntilFlat;
				TimeInForce									= TimeInForce.Gtc;
				TraceOrders									= false;
				RealtimeErrorHandling						= RealtimeErrorHandling.StopCancelClose;
				StopTargetHandling							= StopTargetHandling.ByStrategyPosition;
				BarsRequiredToTrade							= 20;
				// Disable this property for performance gains in Strategy Analyzer optimizations
				// See the Help Guide for additional information
				IsInstantiatedOnEachOptimizationIteration	= true;
				//Parametros configurables
				Profit=0.02;
				Loss=0.01;
				QuantityStocks= 100;
				// Only the time of day of these values is ever compared, so the date part that
				// Parse fills in is ignored.
				TimeOpen = DateTime.Parse("09:30", System.Globalization.CultureInfo.InvariantCulture);
				Timeclose = DateTime.Parse("17:00", System.Globalization.CultureInfo.InvariantCulture);
				Ema20 = 20;
				Umbralup = 2;
				UmbralDown = 2;
				DaysOk = true;
				Trend = 0;
			}
			else if (State == State.Configure)
			{
				// Profit and Loss are fractions of the entry price: 0.02 is 2%.
				SetProfitTarget(CalculationMode.Percent, Profit);
				SetStopLoss(CalculationMode.Percent, Loss);
			}
			else if (State == State.DataLoaded)
			{				
				// Both series use Close and the same Ema20 period. The colored line drives entries
				// and is the only one added to the chart, with its first plot recolored orange,
				// while EMA1 is used only for exits.
				EMASlopeColor1 = WSTemaSlopCOLOR(Close, Ema20, true, Brushes.LimeGreen, Brushes.Red);
				EMA1 = EMA(Close, Ema20);
				EMASlopeColor1.Plots[0].Brush = Brushes.Orange;
				AddChartIndicator(EMASlopeColor1);
			}
		}

		protected override void OnBarUpdate()
		{
			if (BarsInProgress != 0)
				return; // Primary Bars Series

			// Skipping bar 0 ensures that Times[0][1] and the other one-bar lookbacks exist.
			if (CurrentBars[0] < 1)
				return;
			
			 //Restablecer la variable de tendencia
			if(Position.MarketPosition == MarketPosition.Flat)
			{ 
			    // This runs before the entry checks: an entry fills on a later bar, so the Trend it
			    // sets is kept while the position is still flat, and the Trend 0 entries fire once
			    // the position has been closed.
			    Trend = 0; 
			}
			
			//acciones de compra-venta
			
			if(Times[0][0].TimeOfDay >= TimeOpen.TimeOfDay && Times[0][0].TimeOfDay <= Timeclose.TimeOfDay && DaysOk &&  Close[0] > EMASlopeColor1[0] + Umbralup && Trend == 1) // Comprar 
			{
				// QuantityStocks is a double, so Convert.ToInt32 rounds it to the nearest integer
				// with halves going to the even side: 100.5 becomes 100.
				EnterLong (Convert.ToInt32(QuantityStocks),"buy");
				Trend =2;
				
			}
			if(Times[0][0].TimeOfDay >= TimeOpen.TimeOfDay && Times[0][0].TimeOfDay <= Timeclose.TimeOfDay && DaysOk && Close[0] < EMASlopeColor1[0] - UmbralDown && Trend == 2) // Vender
			{
				EnterShort (Convert.ToInt32(QuantityStocks),"sell");
				Trend =1;
				
			}
			// Restablecer el valor de los dias habiles en la plataforma
			if(Times[0][0].TimeOfDay < Times[0][1].TimeOfDay)
			{
				DaysOk = true;
			} 
			// Acuerdo con media movil
			if(Position.MarketPosition == MarketPosition.Long && High[0] < EMA1[0]){
				ExitLong(Convert.ToInt32(QuantityStocks), "", "");
			}
			
			if(Position.MarketPosition == MarketPosition.Short && Low[0] > EMA1[0]){
				ExitShort(Convert.ToInt32(QuantityStocks), "", "");
			}
			
			//Acuerdo en ambas direcciones
			
			if(Times[0][0].TimeOfDay >= TimeOpen.TimeOfDay && Times[0][0].TimeOfDay <= Timeclose.TimeOfDay && DaysOk &&  Close[0] > EMASlopeColor1[0] + Umbralup && Trend == 0) // Comprar 
			{
				EnterLong (Convert.ToInt32(QuantityStocks),"buy");
				Trend =2;
				
			}
			if(Times[0][0].TimeOfDay >= TimeOpen.TimeOfDay && Times[0][0].TimeOfDay <= Timeclose.TimeOfDay && DaysOk && Close[0] < EMASlopeColor1[0] - UmbralDown && Trend == 0) // Vender
			{
				EnterShort (Convert.ToInt32(QuantityStocks),"sell");
				Trend =1;
			}
							
		}
		
		
		#region Properties
		[NinjaScriptProperty]
		[Range(0.001, double.MaxValue)]
		[Display(Name="Profit", Order=1, GroupName="Parameters")]
		public double Profit
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(0.001, double.MaxValue)]
		[Display(Name="Loss", Order=2, GroupName="Parameters")]
		public double Loss
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(1, double.MaxValue)]
		[Display(Name="QuantityStocks", Order=3, GroupName="Parameters")]
		public double QuantityStocks
		{ get; set; }
		
		[NinjaScriptProperty]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		[Display(Name="TimeOpen", Order=4, GroupName="Parameters")]
		public DateTime TimeOpen
		{ get; set; }
		
		[NinjaScriptProperty]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		[Display(Name="Timeclose", Order=5, GroupName="Parameters")]
		public DateTime Timeclose
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name="Ema20", Order=6, GroupName="Parameters")]
		public int Ema20
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name="Umbralup", Order=7, GroupName="Parameters")]
		public double Umbralup
		{ get; set; }
		
		[NinjaScriptProperty]
		[Range(0, double.MaxValue)]
		[Display(Name="UmbralDown", Order=8, GroupName="Parameters")]
		public double UmbralDown
		{ get; set; }
		#endregion
	}
}
