/*
 * Plots, for each bar, the close of the highest-volume bar seen so far in the current session, and
 * shades a chart band when the current bar's volume exceeds that stored peak. OnBarUpdate runs
 * once per closed bar and owns the two running fields, clearing them on the first bar of each
 * session; OnMarketData only reads them. The generated partial classes below let other indicators,
 * Market Analyzer columns and strategies obtain a cached instance keyed on its input series.
 */
#region Using declarations
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript.Strategies;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
    public class ELTENIAVolume : Indicator
    {
        /// <summary>
        /// Largest single-bar volume seen since the session began; it is zero after a reset, so a
        /// session's first bar with any volume replaces it, while a zero-volume first bar leaves
        /// the plot at zero.
        /// </summary>
        double MaxVolume;
        /// <summary>
        /// Close of the bar that set MaxVolume, which is the value plotted; on equal volumes the
        /// earlier bar keeps its place because the comparison is strict.
        /// </summary>
        double MaxPrice;

        protected override void OnStateChange()
        {
            if (State == State.SetDefaults)
            {
                Description = @"Peak Volume Price - Plots the price at which highest number of contracts or shares were traded at any given time. It is also the maximum point on a volume profile. The ELTENIAVolume resets at the start of every new session.";
                Name = "ELTENIAVolume";
                Calculate = Calculate.OnBarClose;
                IsOverlay = true;
                DisplayInDataBox = true;
                DrawOnPricePanel = true;
                DrawHorizontalGridLines = true;
                DrawVerticalGridLines = true;
                PaintPriceMarkers = true;
                ScaleJustification = NinjaTrader.Gui.Chart.ScaleJustification.Right;
                //Disable this property if your indicator requires custom values that cumulate with each new market data event. 
                //See Help Guide for additional information.
                IsSuspendedWhileInactive = true;
                AddPlot(new Stroke(Brushes.Yellow), PlotStyle.Line, "ELTENIAVolumeLine");
			}
        }

        /// <summary>
        /// Calculation goes here
        /// </summary>
        protected override void OnBarUpdate()
        {
            // Resetting before the comparison lets the session's first bar start the new peak; for
            // example, volumes 500, 800, 600 on the first three bars plot the closes of bars 1, 2
            // and 2.
            if (Bars.IsFirstBarOfSession)
            {
                MaxVolume = 0;
                MaxPrice = 0;
            }
            if (Volume[0] > MaxVolume)
            {
                MaxVolume = Volume[0];
                MaxPrice = Close[0];
            }
            ELTENIAVolumeLine[0] = MaxPrice;
        }

        /// <summary>
        /// Compares the current bar's volume with the peak that OnBarUpdate recorded from closed
        /// bars, without changing either field.
        /// </summary>
        protected override void OnMarketData(MarketDataEventArgs marketDataUpdate)
        {
            if (Volume[0] > MaxVolume)
            {
                // The fixed tag makes each call replace the single shaded band instead of adding
                // another; the band runs from the high five bars back to the current low.
                Draw.RegionHighlightY(this, "tag12",false, High[5], Low[0], Brushes.Blue, Brushes.Blue, 30);
            }

        }


        #region Properties
        [Browsable(false)]
        [XmlIgnore]
        public Series<double> ELTENIAVolumeLine
        {
            get { return Values[0]; }
        }
        #endregion
    }
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Instances already handed out by the methods below, searched before any new one is
		/// created.
		/// </summary>
		private ELTENIAVolume[] cacheELTENIAVolume;
		public ELTENIAVolume ELTENIAVolume()
		{
			return ELTENIAVolume(Input);
		}

		public ELTENIAVolume ELTENIAVolume(ISeries<double> input)
		{
			// Returns an existing instance whose input series matches; otherwise CacheIndicator
			// builds one and adds it to this array.
			if (cacheELTENIAVolume != null)
				for (int idx = 0; idx < cacheELTENIAVolume.Length; idx++)
					if (cacheELTENIAVolume[idx] != null &&  cacheELTENIAVolume[idx].EqualsInput(input))
						return cacheELTENIAVolume[idx];
			return CacheIndicator<ELTENIAVolume>(new ELTENIAVolume(), input, ref cacheELTENIAVolume);
		}
	}
}

namespace NinjaTrader.NinjaScript.MarketAnalyzerColumns
{
	public partial class MarketAnalyzerColumn : MarketAnalyzerColumnBase
	{
		/// <summary>
		/// Market Analyzer columns forward to the hosted indicator's method, so they share its
		/// cache.
		/// </summary>
		public Indicators.ELTENIAVolume ELTENIAVolume()
		{
			return indicator.ELTENIAVolume(Input);
		}

		public Indicators.ELTENIAVolume ELTENIAVolume(ISeries<double> input )
		{
			return indicator.ELTENIAVolume(input);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategies forward the same way, reusing the indicator-side cache.
		/// </summary>
		public Indicators.ELTENIAVolume ELTENIAVolume()
		{
			return indicator.ELTENIAVolume(Input);
		}

		public Indicators.ELTENIAVolume ELTENIAVolume(ISeries<double> input )
		{
			return indicator.ELTENIAVolume(input);
		}
	}
}

#endregion
