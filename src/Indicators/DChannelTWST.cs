/*
 * Computes a Donchian channel, the highest and lowest value of a chosen series over Period bars,
 * plus two inner bands scaled toward the midband. Each bar gets a trend state of up (+1), neutral
 * (0) or down (-1) from one of four filters, and that state colours the plot lines and the price
 * bars. OnStateChange prepares the plots, styles, brushes and MAX/MIN feeds; OnBarUpdate then
 * updates the channel on every price change and writes the Trend series. OnRender reads the plot
 * values back to fill the channels as Direct2D polygons, using device brushes that
 * OnRenderTargetChanged rebuilds. Prior-bar values are cached on each bar's first tick and reused
 * on that bar's later ticks, and the generated partial classes at the end give indicators and
 * strategies cached factory methods.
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
using NinjaTrader.Core;
using SharpDX;
using SharpDX.Direct2D1;
using NinjaTrader.NinjaScript;
using NinjaTrader.Data;
using Brush = System.Windows.Media.Brush;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// The second argument sorts the property-grid groups, so "Version" at 95 is shown last
	/// although it is declared earlier; each name must match a GroupName string used on the
	/// properties below.
	/// </summary>
	[CategoryOrder("Input Parameters", 					0)]
	[CategoryOrder("Trend Channel Multipliers", 		10)]
	[CategoryOrder("Display Options", 					20)]	
	[CategoryOrder("Data Series", 						30)]
	[CategoryOrder("Set up", 							40)]			// additional category name in order to add a title in the properties frame
	[CategoryOrder("Visual", 							50)]			// additional category name in order to add a title in the properties frame
	[CategoryOrder("Version", 							95)]			// additional category name in order to add a title in the properties frame
	[CategoryOrder("Plots", 							60)]
	[CategoryOrder("Channel Fill", 						70)]
	[CategoryOrder("Paint Bars", 						80)]
	[CategoryOrder("Sound Alerts", 						90)]
	public class DChannelTWST : Indicator
	{
		/// <summary>
		/// Set in DataLoaded: true when the indicator runs on bar data, so OnBarUpdate can widen
		/// the channel with the chosen price field on later ticks; false when it runs on another
		/// series, which is then used directly.
		/// </summary>
		private bool calculateFromPriceData				= true;
		/// <summary>
		/// These three flags are recomputed in Historical from ChannelFlooding and the matching
		/// opacity; OnRender fills a channel only while its flag is true, so an opacity of 0 skips
		/// that fill.
		/// </summary>
		private bool donchianChannelIsFlooded			= true;
		private bool fastTrendChannelIsFlooded			= true;
		/// <summary>
		/// Chooses in FormatPriceMarker between instrument price formatting and the default; set in
		/// Historical by comparing the indicator's panel with the bars' panel.
		/// </summary>
		private bool indicatorIsOnPricePanel 			= true;
		private bool slowTrendChannelIsFlooded			= true;
		/// <summary>
		/// Display toggles read on every OnBarUpdate; a hidden plot still receives its values, only
		/// its brush for that bar becomes transparent.
		/// </summary>
		private bool showMidband						= false;
		private bool showDonchianChannel				= false;
		private bool showFastTrendChannel				= false;
		private bool showPaintBars						= true;
		private bool showSlowTrendChannel 				= false;
		/// <summary>
		/// Master switch for the channel fills, combined with each opacity in Historical.
		/// </summary>
		private bool channelFlooding					= false;
		private bool soundAlerts						= false;
			
		/// <summary>
		/// Style, dash and width per plot group are copied onto the Stroke objects in Configure;
		/// the "1", "3" and "5" settings each serve a pair of plots, the upper and the lower line.
		/// </summary>
		private DashStyleHelper dash0Style				= DashStyleHelper.Solid;
		private DashStyleHelper dash1Style				= DashStyleHelper.Solid;
		private DashStyleHelper dash3Style				= DashStyleHelper.Solid;
		private DashStyleHelper dash5Style				= DashStyleHelper.Solid;
		
		/// <summary>
		/// Channel values of the current bar, kept between calls: the first tick takes them from
		/// the MAX/MIN indicators and later ticks of the same bar can only widen them.
		/// </summary>
		private double donchianHigh;
		private double donchianLow;
		private double donchianMid;
		private double upperFast;
		private double lowerFast;
		private double upperSlow;
		private double lowerSlow;
		/// <summary>
		/// Donchian high minus low for the current bar, compared with priorChannelWidth to tell
		/// whether the channel is holding or widening.
		/// </summary>
		private double channelWidth;
		/// <summary>
		/// Comparison tolerance of a quarter tick, set in Historical; with a tick size of 0.25 it
		/// is 0.0625, so a full-tick move clears it while tiny floating-point differences do not.
		/// </summary>
		private double epsilon;
		/// <summary>
		/// Prior-bar snapshots taken on the first tick of each bar by the active trend branch and
		/// reused on that bar's later ticks; each mode refreshes only the snapshots it reads
		/// itself.
		/// </summary>
		private double priorDonchianHigh;
		private double priorDonchianLow;
		private double priorUpperFast;
		private double priorLowerFast;
		/// <summary>
		/// Prior values of the slow-trend trailing levels: the highest Donchian low held during an
		/// uptrend and the lowest Donchian high held during a downtrend.
		/// </summary>
		private double priorDonchianMaxLow;
		private double priorDonchianMinHigh;
		private double priorChannelWidth;
		private double multiplierFlooding;
		
		/// <summary>
		/// Copy of Displacement taken in Configure; positive values shift plots, fills and paint
		/// bars to the right, negative values to the left.
		/// </summary>
		private int displacement;
		private int donchianOpacity 				= 40;
		private int fastTrendOpacity				= 25;
		private int lookback;
		private int channelMaxIndex;
		private int period								= 555;
		private int plot0Width							= 4;
		private int plot1Width							= 1;
		private int plot3Width							= 2;
		private int plot5Width							= 2;
		private int rearmTime							= 30;
		private int slowTrendOpacity 				= 25;
		/// <summary>
		/// Set in Configure: the first bar on which paint bars are applied, so that
		/// trend[displacement] already has history behind it.
		/// </summary>
		private int totalBarsRequiredToPlot;

		/// <summary>
		/// Position of the inner bands between the midband (0) and the Donchian lines (1); the
		/// property Range attributes keep both within that interval.
		/// </summary>
		private double multiplierFast 				= 0.5;
		private double multiplierSlow 				= 0.5;

		/// <summary>
		/// Built in DataLoaded from Bars and used by IsConnected to test whether the current time
		/// lies inside a trading session.
		/// </summary>
		private SessionIterator sessionIterator;
		/// <summary>
		/// Chooses the series whose highest and lowest values form the channel; AutoSelect uses
		/// highs for the top and lows for the bottom.
		/// </summary>
		private TDmamaDonchianInput selectedInput 	= TDmamaDonchianInput.AutoSelect;
		private TDmamaDonchianTrendMode trendMode 	= TDmamaDonchianTrendMode.Slow;

		private PlotStyle plot0Style 				= PlotStyle.Line;
		private PlotStyle plot1Style 				= PlotStyle.Line;
		private PlotStyle plot3Style 				= PlotStyle.Line;
		private PlotStyle plot5Style 				= PlotStyle.Line;

		private string versionString				= "v 1.2  -  October 27, 2019";
		private string newUptrend					= "newuptrend.wav";
		private string newDowntrend					= "newdowntrend.wav";
		private string newNeutraltrend				= "newneutraltrend.wav";
		/// <summary>
		/// Full sound-file paths built in Historical by joining the install directory's sounds
		/// folder with the file names above; Alert receives these paths.
		/// </summary>
		private string pathNewUptrend				= "";
		private string pathNewDowntrend				= "";
		private string pathNewNeutraltrend			= "";

		private Brush priorTrendBrush;
		/// <summary>
		/// Trend colours: assigned per bar to trendBrush and from there to the plot brushes, and
		/// passed to Alert as the alert's foreground colour.
		/// </summary>
		private Brush upBrush 						= Brushes.Cyan;
		private Brush downBrush 					= Brushes.Yellow;
		private Brush neutralBrush 					= Brushes.Yellow;
		/// <summary>
		/// User-chosen fill colours; Configure derives the opacity-adjusted, frozen brushes below
		/// from them, and those are converted into device brushes for OnRender.
		/// </summary>
		private Brush donchianBrushS 				= Brushes.Transparent;
		private Brush fastTrendBrushS				= Brushes.Transparent;
		private Brush slowTrendBrushS 				= Brushes.Transparent;
		private Brush donchianBrush 				= Brushes.Transparent;
		private Brush fastTrendBrush 				= Brushes.Transparent;
		private Brush slowTrendBrush 				= Brushes.Transparent;
		/// <summary>
		/// Paint-bar colours: the first part of each name is the trend state and the second whether
		/// the bar closed above its open (Up) or not (Down); the Outline brushes colour candle
		/// outlines.
		/// </summary>
		private Brush upBrushUp 					= Brushes.Blue;
		private Brush upBrushDown 					= Brushes.Blue;
		private Brush downBrushUp 					= Brushes.Red;
		private Brush downBrushDown 				= Brushes.Red;
		private Brush neutralBrushUp 				= Brushes.Yellow;
		private Brush neutralBrushDown 				= Brushes.Yellow;
		private Brush upBrushOutline 				= Brushes.Black;
		private Brush downBrushOutline				= Brushes.Black;
		private Brush neutralBrushOutline 			= Brushes.Black;
		private Brush transparentBrush 				= Brushes.Transparent;
		private Brush alertBackBrush 				= Brushes.Black;
		
		/// <summary>
		/// Direct2D forms of the fill brushes, valid only for the render target they were made on;
		/// OnRenderTargetChanged disposes and recreates them.
		/// </summary>
		private SharpDX.Direct2D1.Brush donchianBrushDX;
		private SharpDX.Direct2D1.Brush fastTrendBrushDX;
		private SharpDX.Direct2D1.Brush slowTrendBrushDX;
		
		/// <summary>
		/// Slow-trend trailing levels per bar; OnBarUpdate reads back only the prior bar's value.
		/// </summary>
		private Series<double> donchianMaxLow;
		private Series<double> donchianMinHigh;
		/// <summary>
		/// Separate fast and slow states for Composite mode, created in DataLoaded only in that
		/// mode and written only by the Composite branch.
		/// </summary>
		private Series<double> fastTrend;
		private Series<double> slowTrend;
		/// <summary>
		/// Trend state per bar: 1 up, 0 neutral, -1 down; neutral arises only in Breakouts, Fast
		/// and Composite. Infinite lookback keeps all bars so paint bars and outside readers can
		/// reach any earlier value.
		/// </summary>
		private Series<double> trend;
		/// <summary>
		/// Colour chosen for each bar from its trend state; it drives the brushes of all seven
		/// plots.
		/// </summary>
		private Series<Brush> trendBrush;

		/// <summary>
		/// Rolling highest and lowest of the chosen series over period bars, set up in DataLoaded.
		/// </summary>
		private MAX maxInput;
		private MIN minInput;
		
		/// <summary>
		/// Runs once per lifecycle state: SetDefaults declares the seven plots, Configure applies
		/// styles and fill brushes, DataLoaded creates series and MAX/MIN feeds, and Historical
		/// sets values that depend on the chart, tick size and install directory.
		/// </summary>
		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description									= @"The Donchian Channel is an indicator that displays the highest high and the lowest low of all bars over the selected lookback period. It is named after Richard Donchian. This version of the Donchian Channel also allows for calculating the channel from other input series such as the highest close or the lowest close over the lookback period. The indicator comes with different trend filters which are based on breakouts from the Donchian or inner channels.";
				Name										= "DChannelTWST";
				IsSuspendedWhileInactive					= false;
				IsOverlay									= true;
				ArePlotsConfigurable						= false;
				
				// The order of these calls fixes the Values indices 0 to 6 that the public series
				// properties and PlotBrushes[n] rely on.
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Midband");					// 0
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Upper Donchian");				// 1
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Lower Donchian");				// 2
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Upper Fast Channel");			// 3
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Lower Fast Channel");			// 4
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Upper Slow Channel");			// 5
				AddPlot(new Stroke(Brushes.Gray, 2), PlotStyle.Line, "Lower Slow Channel");			// 6

				// A negative z-order places this indicator's drawing below objects that have a
				// higher z-order.
				SetZOrder(-2);	
			}
			else if (State == State.Configure)
			{
				// OnBarUpdate widens the channel on later ticks of a bar, which needs calls during
				// the bar, so bar-close calculation is raised to price-change calculation; other
				// settings are left as chosen.
				if (Calculate == Calculate.OnBarClose)
					Calculate = Calculate.OnPriceChange;
						
				// The rest of the class works with this copy of Displacement, so the fill and the
				// paint bars shift with the plots, a negative value to the left.
				displacement				= Displacement;
					
				// The channel is drawn only once the MAX/MIN window is full; OnRender also starts
				// its fills at this index.
				BarsRequiredToPlot			= period;
				// Period plus a positive displacement, else period. For example, 555 and 3 give
				// 558, the first bar index that paint bars are applied to.
				totalBarsRequiredToPlot		= Math.Max(BarsRequiredToPlot, BarsRequiredToPlot + displacement);

				// Plots 1 and 2, 3 and 4, 5 and 6 each share one set of style settings, so the
				// upper and lower line of a channel always look alike.
				Plots[0].PlotStyle			= plot0Style;
				(Plots[0] as Stroke).DashStyleHelper		= dash0Style;
				(Plots[0] as Stroke).Width					= plot0Width;

				Plots[1].PlotStyle			= plot1Style;
				(Plots[1] as Stroke).DashStyleHelper		= dash1Style;
				(Plots[1] as Stroke).Width					= plot1Width;

				Plots[2].PlotStyle			= plot1Style;
				(Plots[2] as Stroke).DashStyleHelper		= dash1Style;
				(Plots[2] as Stroke).Width					= plot1Width;

				Plots[3].PlotStyle			= plot3Style;
				(Plots[3] as Stroke).DashStyleHelper		= dash3Style;
				(Plots[3] as Stroke).Width					= plot3Width;

				Plots[4].PlotStyle			= plot3Style;
				(Plots[4] as Stroke).DashStyleHelper		= dash3Style;
				(Plots[4] as Stroke).Width					= plot3Width;

				Plots[5].PlotStyle			= plot5Style;
				(Plots[5] as Stroke).DashStyleHelper		= dash5Style;
				(Plots[5] as Stroke).Width					= plot5Width;

				Plots[6].PlotStyle			= plot5Style;
				(Plots[6] as Stroke).DashStyleHelper		= dash5Style;
				(Plots[6] as Stroke).Width					= plot5Width;

				// The user brush is cloned so its opacity can change without touching the
				// original, then frozen so it stays fixed for conversion in OnRenderTargetChanged;
				// opacity 40 gives 0.4.
				donchianBrush				= donchianBrushS.Clone();
				donchianBrush.Opacity		= donchianOpacity / 100.0;
				donchianBrush.Freeze();
				
				fastTrendBrush				= fastTrendBrushS.Clone();
				fastTrendBrush.Opacity		= fastTrendOpacity / 100.0;
				fastTrendBrush.Freeze();

				slowTrendBrush				= slowTrendBrushS.Clone();
				slowTrendBrush.Opacity		= slowTrendOpacity / 100.0;
				slowTrendBrush.Freeze();
			}	
			else if (State == State.DataLoaded)
			{
				// Created in every mode, though only the Slow and Composite branches write them.
				donchianMaxLow				= new Series<double>(this);
				donchianMinHigh				= new Series<double>(this);
				
				if (trendMode == TDmamaDonchianTrendMode.Composite)
				{
					fastTrend					= new Series<double>(this, MaximumBarsLookBack.Infinite);
					slowTrend					= new Series<double>(this, MaximumBarsLookBack.Infinite);
				}
				
				// Created here in every mode because every branch and the alerts read trend[1].
				trend						= new Series<double>(this, MaximumBarsLookBack.Infinite);
				trendBrush					= new Series<Brush>(this);

				// A PriceSeries input means the indicator was applied to bars; any other input,
				// such as another indicator, bypasses SelectedInput.
				if (Input is PriceSeries)
				{
					calculateFromPriceData 		= true;
					
					if (selectedInput == TDmamaDonchianInput.AutoSelect)
					{
						// AutoSelect takes the upper band from highs and the lower band from lows;
						// every other price choice feeds a single series to both MAX and MIN.
						maxInput					= MAX(High, period);
						minInput					= MIN(Low, period);
					}
					else if (selectedInput == TDmamaDonchianInput.Open)
					{
						maxInput					= MAX(Open, period);
						minInput					= MIN(Open, period);
					}
					else if (selectedInput == TDmamaDonchianInput.Close)
					{
						maxInput					= MAX(Close, period);
						minInput					= MIN(Close, period);
					}
					else if (selectedInput == TDmamaDonchianInput.Median)
					{
						maxInput					= MAX(Median, period);
						minInput					= MIN(Median, period);
					}
					else if (selectedInput == TDmamaDonchianInput.Typical)
					{
						maxInput					= MAX(Typical, period);
						minInput					= MIN(Typical, period);
					}
					else if (selectedInput == TDmamaDonchianInput.Weighted)
					{
						maxInput					= MAX(Weighted, period);
						minInput					= MIN(Weighted, period);
					}
				}
				else
				{
					calculateFromPriceData		= false;
					
					// For a non-price input both bands come from that same series.
					maxInput					= MAX(Input, period);
					minInput					= MIN(Input, period);
				}
				
				// Needed by IsConnected for the session test in realtime.
				sessionIterator				= new SessionIterator(Bars);
			}	
			else if (State == State.Historical)
			{
				// TickSize is read here, once the instrument is known; see the worked value at the
				// epsilon field.
				epsilon 					= 0.25*TickSize;
				
				// Opacity 0 would fill with a fully transparent brush, so the flag stays false and
				// the fill is skipped.
				donchianChannelIsFlooded	= channelFlooding && this.donchianOpacity > 0;
				fastTrendChannelIsFlooded	= channelFlooding && this.fastTrendOpacity > 0;
				slowTrendChannelIsFlooded	= channelFlooding && this.slowTrendOpacity > 0;
				
				// Keeps any draw objects on the indicator's own panel rather than the price panel.
				DrawOnPricePanel			= false;
		
				// Without chart bars, for example when the indicator is created by a strategy,
				// price-marker formatting falls back to the default.
				if (ChartBars != null)
				    indicatorIsOnPricePanel = ChartPanel.PanelIndex == ChartBars.Panel;
				else
					indicatorIsOnPricePanel = false;
				
				// Built from the current file-name properties, so changed names take effect the
				// next time the indicator reaches Historical.
				pathNewUptrend				= string.Format(@"{0}sounds\{1}", Globals.InstallDir, newUptrend);
				pathNewDowntrend			= string.Format(@"{0}sounds\{1}", Globals.InstallDir, newDowntrend);
				pathNewNeutraltrend			= string.Format(@"{0}sounds\{1}", Globals.InstallDir, newNeutraltrend);
			}
		}
		
		/// <summary>
		/// On each call the channel values are updated, the seven plots written, the trend derived
		/// by the chosen mode, plots and bars coloured, and perhaps an alert sounded; since this
		/// runs on every price change, bar 0 is recomputed each time from bar 1 values that stay
		/// fixed through the bar.
		/// </summary>
		protected override void OnBarUpdate()
		{
			if (IsFirstTickOfBar)
			{
				// The first tick reads the MAX/MIN indicators, whose window of period bars
				// includes the current bar.
				donchianHigh 		= maxInput[0];
				donchianLow			= minInput[0];
			}
			else
			{
				// Later ticks extend the channel with the current bar's value of the same series
				// instead of recomputing the window, so within a bar the channel only widens. Open
				// needs no step here because a bar's open is fixed from its first tick.
				if (calculateFromPriceData)
				{
					if (selectedInput == TDmamaDonchianInput.AutoSelect)
					{
						donchianHigh 		= Math.Max(donchianHigh, High[0]);
						donchianLow			= Math.Min(donchianLow, Low[0]);
					}
					else if (selectedInput == TDmamaDonchianInput.Close)
					{
						donchianHigh 		= Math.Max(donchianHigh, Close[0]);
						donchianLow			= Math.Min(donchianLow, Close[0]);
					}
					else if (selectedInput == TDmamaDonchianInput.Median)
					{
						donchianHigh 		= Math.Max(donchianHigh, Median[0]);
						donchianLow			= Math.Min(donchianLow, Median[0]);
					}
					else if (selectedInput == TDmamaDonchianInput.Typical)
					{
						donchianHigh 		= Math.Max(donchianHigh, Typical[0]);
						donchianLow			= Math.Min(donchianLow, Typical[0]);
					}
					else if (selectedInput == TDmamaDonchianInput.Weighted)
					{
						donchianHigh 		= Math.Max(donchianHigh, Weighted[0]);
						donchianLow			= Math.Min(donchianLow, Weighted[0]);
					}
				}
				else
				{
					donchianHigh 	= Math.Max(donchianHigh, Input[0]);
					donchianLow		= Math.Min(donchianLow, Input[0]);
				}
			}
		
			// Example: a high of 110 and a low of 90 give a midband of 100 and a width of 20.
			donchianMid						= 0.5*(donchianHigh + donchianLow);
			channelWidth					= donchianHigh - donchianLow;

			// With multiplier 0.5 and the 110/90 channel, the upper band is 100 + 0.5*10 = 105 and
			// the lower band 95; a multiplier of 0 puts both bands on the midband, 1 on the
			// Donchian lines. The slow bands use the same formula with their own multiplier.
			upperFast 						= donchianMid + multiplierFast*(donchianHigh - donchianMid);
			lowerFast 						= donchianMid - multiplierFast*(donchianMid - donchianLow);
			upperSlow 						= donchianMid + multiplierSlow*(donchianHigh - donchianMid);
			lowerSlow 						= donchianMid - multiplierSlow*(donchianMid - donchianLow);

			// Written on every bar, bar 0 included, so the UpperDonchian[1]-style lookups on the
			// next bar find values.
			Midband[0]						= donchianMid;
			UpperDonchian[0]				= donchianHigh;
			LowerDonchian[0]				= donchianLow;
			UpperFastChannel[0]				= upperFast;
			LowerFastChannel[0]				= lowerFast;
			UpperSlowChannel[0]				= upperSlow;
			LowerSlowChannel[0]				= lowerSlow;

			// The first bar has no prior bar to compare with, so it seeds every trend state as up
			// and stops; each mode later reads the [1] value of its state series.
			if (CurrentBar < 1)
			{
				if (trendMode == TDmamaDonchianTrendMode.Composite)
				{
					fastTrend[0]				= 1.0;
					slowTrend[0]				= 1.0;
				}
				
				trend[0]					= 1.0;
				return;
			}

			// Breakouts: up when the Donchian high rose by more than epsilon and the low did not
			// fall by more than epsilon, down in the mirror case; for example prior 108/90 and now
			// 110/90 gives up. Otherwise, if the width did not shrink by more than epsilon, a
			// close above the midband keeps an uptrend or turns a downtrend neutral via Max(0,
			// prior), a close below keeps a downtrend or turns an uptrend neutral; any other case
			// carries the prior state.
			if (trendMode == TDmamaDonchianTrendMode.Breakouts)
			{
				if (IsFirstTickOfBar)
				{
					// Bar 1 values do not change while bar 0 forms, so they are read once, on the
					// first tick.
					priorDonchianHigh	= UpperDonchian[1];
					priorDonchianLow	= LowerDonchian[1];
					priorChannelWidth	= priorDonchianHigh - priorDonchianLow;
				}	
	
				// uptrend
				if (donchianHigh > priorDonchianHigh + epsilon && donchianLow > priorDonchianLow - epsilon)
					trend[0]		= 1.0;

				// downtrend
				else if (donchianLow < priorDonchianLow - epsilon && donchianHigh < priorDonchianHigh + epsilon)
					trend[0]		= -1.0;
				
				else if (channelWidth > priorChannelWidth - epsilon && Close[0] > donchianMid + epsilon)
					trend[0]		= Math.Max(0.0, trend[1]);

				else if (channelWidth > priorChannelWidth - epsilon && Close[0] < donchianMid - epsilon)
					trend[0]		= Math.Min(0.0, trend[1]);
	
				else
					trend[0]		= trend[1];
		
				// The 0.5 thresholds map the states 1, 0 and -1 onto the three colours without
				// exact floating-point comparison.
				if (trend[0] > 0.5)
					trendBrush[0]			= upBrush;
				else if (trend[0] < -0.5)
					trendBrush[0]			= downBrush;
				else
					trendBrush[0]			= neutralBrush;
			}
			else if (trendMode == TDmamaDonchianTrendMode.Fast)
			{
				// Fast: requires the close to pass the prior bar's fast band by more than epsilon,
				// with the Donchian high and low not moving against the move by more than epsilon.
				// Example: prior upper fast band 105, epsilon 0.0625, close 105.5 and an unchanged
				// channel give up. The neutral and carry-over rules match Breakouts.
				if (IsFirstTickOfBar)
				{
					priorDonchianHigh	= UpperDonchian[1];
					priorDonchianLow	= LowerDonchian[1];
					priorUpperFast		= UpperFastChannel[1];
					priorLowerFast		= LowerFastChannel[1];
					priorChannelWidth	= priorDonchianHigh - priorDonchianLow;	
				}	

				// uptrend
				if (Close[0] > priorUpperFast + epsilon && donchianHigh > priorDonchianHigh - epsilon && donchianLow > priorDonchianLow - epsilon)
					trend[0]		= 1.0;		

				// downtrend
				else if (Close[0] < priorLowerFast - epsilon && donchianLow < priorDonchianLow + epsilon && donchianHigh < priorDonchianHigh + epsilon)
					trend[0]		= -1.0;
				
				else if (channelWidth > priorChannelWidth - epsilon && Close[0] > donchianMid + epsilon)
					trend[0]		= Math.Max(0.0, trend[1]);

				else if (channelWidth > priorChannelWidth - epsilon && Close[0] < donchianMid - epsilon)
					trend[0]		= Math.Min(0.0, trend[1]);
		
				else
					trend[0]		= trend[1];
		
				if (trend[0] > 0.5)
					trendBrush[0]			= upBrush;
				else if (trend[0] < -0.5)
					trendBrush[0]			= downBrush;
				else
					trendBrush[0]			= neutralBrush;
			}
			else if (trendMode == TDmamaDonchianTrendMode.Slow)
			{
				// Slow: in an uptrend donchianMaxLow ratchets up to the highest Donchian low seen,
				// and the trend holds while the lower slow band stays at or above the prior level;
				// a downtrend mirrors this with donchianMinHigh and the upper slow band. On a flip
				// the new side's level restarts from the current channel edge, and no neutral
				// state is produced.
				if (IsFirstTickOfBar)
				{
					priorDonchianMaxLow		= donchianMaxLow[1];
					priorDonchianMinHigh	= donchianMinHigh[1];	
				}	
	
				if (trend[1] > 0.5)
				{
					// Example with multiplier 0.5: channel 110/90 gives a lower slow band of 95,
					// so a prior level of 93 keeps the uptrend and the level stays Max(90, 93) =
					// 93. If the channel moves to 100/80, the band is 85, below 93, so the trend
					// turns down and donchianMinHigh starts at 100.
					if (lowerSlow >= priorDonchianMaxLow)
					{
						trend[0]				= 1.0; 
						donchianMaxLow[0]		= Math.Max(donchianLow, priorDonchianMaxLow);
						// The level of the side not in force is carried forward unchanged so both
						// series hold a value on every bar.
						donchianMinHigh[0]		= priorDonchianMinHigh;
						trendBrush[0]			= upBrush;
					}
					else
					{
						trend[0]				= -1.0; 
						donchianMinHigh[0]		= donchianHigh;
						donchianMaxLow[0]		= priorDonchianMaxLow;
						trendBrush[0]			= downBrush;
					}
				}
				else
				{
					// Any prior state that is not above 0.5 lands here, which in this mode means a
					// prior downtrend.
					if (upperSlow <= priorDonchianMinHigh)
					{
						trend[0]				= -1.0; 
						donchianMinHigh[0]		= Math.Min(donchianHigh, priorDonchianMinHigh);
						donchianMaxLow[0]		= priorDonchianMaxLow;
						trendBrush[0]			= downBrush;
					}
					else
					{
						trend[0]				= 1.0; 
						donchianMaxLow[0]		= donchianLow;
						donchianMinHigh[0]		= priorDonchianMinHigh;
						trendBrush[0]			= upBrush;
					}
				}
			}
			else if (trendMode == TDmamaDonchianTrendMode.Composite)
			{
				// Composite: the fast and slow rules run on their own series with the same
				// formulas as the Fast and Slow modes, and the combined trend is up or down only
				// when both agree, neutral otherwise.
				if (IsFirstTickOfBar)
				{
					priorDonchianHigh		= UpperDonchian[1];
					priorDonchianLow		= LowerDonchian[1];
					
					priorUpperFast			= UpperFastChannel[1];
					priorLowerFast			= LowerFastChannel[1];
					
					priorChannelWidth		= priorDonchianHigh - priorDonchianLow;	
					
					priorDonchianMaxLow		= donchianMaxLow[1];
					priorDonchianMinHigh	= donchianMinHigh[1];	
				}

				// fast trend
				if (Close[0] > priorUpperFast + epsilon && donchianHigh > priorDonchianHigh - epsilon && donchianLow > priorDonchianLow - epsilon)
					fastTrend[0]		= 1.0;		

				else if (Close[0] < priorLowerFast - epsilon && donchianLow < priorDonchianLow + epsilon && donchianHigh < priorDonchianHigh + epsilon)
					fastTrend[0]		= -1.0;
		
				else if (channelWidth > priorChannelWidth - epsilon && Close[0] > donchianMid + epsilon)
					fastTrend[0]			= Math.Max(0.0, fastTrend[1]);

				else if (channelWidth > priorChannelWidth - epsilon && Close[0] < donchianMid - epsilon)
					fastTrend[0]			= Math.Min(0.0, fastTrend[1]);
	
				else
					fastTrend[0]		= fastTrend[1];

				// slow trend	
				if (slowTrend[1] > 0.5)
				{
					if (lowerSlow >= priorDonchianMaxLow)
					{
						slowTrend[0]		= 1.0; 
						donchianMaxLow[0]	= Math.Max(donchianLow, priorDonchianMaxLow);
						donchianMinHigh[0]	= priorDonchianMinHigh;
					}
					else
					{
						slowTrend[0]	= -1.0; 
						donchianMinHigh[0]	= donchianHigh;
						donchianMaxLow[0]	= priorDonchianMaxLow;
					}
				}
				else
				{
					if (upperSlow <= priorDonchianMinHigh)
					{
						slowTrend[0]		= -1.0; 
						donchianMinHigh[0]	= Math.Min(donchianHigh, priorDonchianMinHigh);
						donchianMaxLow[0]	= priorDonchianMaxLow;
					}
					else
					{
						slowTrend[0]		= 1.0; 
						donchianMaxLow[0]	= donchianLow;
						donchianMinHigh[0]	= priorDonchianMinHigh;
					}
				}

				// composite trend
				if (fastTrend[0] > 0.5 && slowTrend[0] > 0.5)
				{
					trend[0]				= 1.0;
					trendBrush[0]			= upBrush;
				}
				else if (fastTrend[0] < -0.5 && slowTrend[0] < -0.5)
				{
					trend[0]				= -1.0;
					trendBrush[0]			= downBrush;
				}
				else
				{
					trend[0]				= 0.0;
					trendBrush[0]			= neutralBrush;
				}
			}
			
			// Hidden plots keep their values and only get a transparent brush for the bar, so
			// scripts reading the series are unaffected by display settings.
			if (showMidband)
				PlotBrushes[0][0]		= trendBrush[0];
			else
				PlotBrushes[0][0]		= transparentBrush;

			if (showDonchianChannel)
			{
				PlotBrushes[1][0]		= trendBrush[0];
				PlotBrushes[2][0]		= trendBrush[0];
			}
			else
			{
				PlotBrushes[1][0]		= transparentBrush;
				PlotBrushes[2][0]		= transparentBrush;
			}

			if (showFastTrendChannel)
			{
				PlotBrushes[3][0]		= trendBrush[0];
				PlotBrushes[4][0]		= trendBrush[0];
			}
			else
			{
				PlotBrushes[3][0]		= transparentBrush;
				PlotBrushes[4][0]		= transparentBrush;
			}

			if (showSlowTrendChannel)
			{
				PlotBrushes[5][0]		= trendBrush[0];
				PlotBrushes[6][0]		= trendBrush[0];
			}
			else
			{
				PlotBrushes[5][0]		= transparentBrush;
				PlotBrushes[6][0]		= transparentBrush;
			}

			// paint bars
			if (showPaintBars && CurrentBar >= totalBarsRequiredToPlot)
			{
				// With a non-negative shift the plots over the current bar show the trend from
				// displacement bars ago, so that value colours bar 0; with displacement 3, bar 600
				// is painted by the trend of bar 597. An equal open and close counts as a down
				// close.
				if (displacement >= 0)
				{
					if (trend[displacement] > 0.5)
					{
						if (Open[0] < Close[0])
							BarBrushes[0]				= upBrushUp;
						else
							BarBrushes[0]				= upBrushDown;

						CandleOutlineBrushes[0]			= upBrushOutline;
					}
					else if (trend[displacement] < -0.5)
					{
						if (Open[0] < Close[0])
							BarBrushes[0]				= downBrushUp;
						else
							BarBrushes[0]				= downBrushDown;

						CandleOutlineBrushes[0]			= downBrushOutline;
					}
					else
					{
						if (Open[0] < Close[0])
							BarBrushes[0]				= neutralBrushUp;
						else
							BarBrushes[0]				= neutralBrushDown;

						CandleOutlineBrushes[0]			= neutralBrushOutline;
					}
				}
				else
				{
					// With a negative shift the current trend is drawn -displacement bars to the
					// left, so that earlier bar is recoloured; displacement -2 paints the bar two
					// back using trend[0].
					if (trend[0] > 0.5)
					{
						if (Open[-displacement] < Close[-displacement])
							BarBrushes[-displacement]				= upBrushUp;
						else
							BarBrushes[-displacement]				= upBrushDown;

						CandleOutlineBrushes[-displacement]			= upBrushOutline;
					}
					else if (trend[0] < -0.5)
					{
						if (Open[-displacement] < Close[-displacement])
							BarBrushes[-displacement]				= downBrushUp;
						else
							BarBrushes[-displacement]				= downBrushDown;

						CandleOutlineBrushes[-displacement]			= downBrushOutline;
					}
					else
					{
						if (Open[-displacement] < Close[-displacement])
							BarBrushes[-displacement]				= neutralBrushUp;
						else
							BarBrushes[-displacement]				= neutralBrushDown;

						CandleOutlineBrushes[-displacement]			= neutralBrushOutline;
					}
				}
			}

			// Alerts run only in realtime with a connected price feed inside a session; since the
			// script runs on price changes, a state change within a bar can alert, and rearmTime
			// limits repeats of each alert id.
			if (soundAlerts && State == State.Realtime && IsConnected()) 
			{
				// A new uptrend means moving to 1 from 0 or -1, a new downtrend moving to -1, and
				// a new neutral trend moving to 0 from 1 or -1; any exception thrown by Alert is
				// caught and dropped so bar processing continues.
				if (trend[0] > 0.5 && trend[1] < 0.5)
				{
					try { Alert("New_Uptrend", Priority.High, "New uptrend", pathNewUptrend, rearmTime, alertBackBrush, upBrush); } catch {;}			
				}
				else if (trend[0] < -0.5 && trend[1] > -0.5)
				{
					try { Alert("New_Downtrend", Priority.High, "New downtrend", pathNewDowntrend, rearmTime, alertBackBrush, downBrush); } catch {;}			
				}	
				else if (trend[0] < 0.5 && trend[0] > -0.5)
				{
					if (trend[1] > 0.5 || trend[1] < -0.5)
						try { Alert("New_Neutraltrend", Priority.High, "New neutral trend", pathNewNeutraltrend, rearmTime, alertBackBrush, neutralBrush); } catch {;}			
				}
			}
		}

		#region Properties
		/// <summary>
		/// Values[0] to Values[6] follow the AddPlot order in SetDefaults.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Midband
		{
			get { return Values[0]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> UpperDonchian
		{
			get { return Values[1]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LowerDonchian
		{
			get { return Values[2]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> UpperFastChannel
		{
			get { return Values[3]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LowerFastChannel
		{
			get { return Values[4]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> UpperSlowChannel
		{
			get { return Values[5]; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Series<double> LowerSlowChannel
		{
			get { return Values[6]; }
		}

		/// <summary>
		/// Read-only access to the private trend series; it is not a plot, so it is never drawn.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Trend
		{
			get { return trend; }
		}
		#endregion

		#region User editable properties

		/// <summary>
		/// NinjaScriptProperty makes this one of the five parameters of the generated DChannelTWST
		/// factory methods and of their cache match at the end of the document.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Input data", 
				Description = "Select input data for Donchian channel", 			GroupName = "Input Parameters", 		Order = 0)]
		[NinjaScriptProperty] 
		public TDmamaDonchianInput SelectedInput
		{
			get { return selectedInput; }
			set { selectedInput = value; }
		}

		/// <summary>
		/// Also becomes BarsRequiredToPlot in Configure, so the channel and its fills start only
		/// after this many bars.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Donchian period", 
				Description = "Select lookback period for Donchian channel", 		GroupName = "Input Parameters", 		Order = 1)]
		[NinjaScriptProperty]
		[Range(0, int.MaxValue)]
		public int Period
		{
			get { return period; }
			set { period = value; }
		}

		/// <summary>
		/// RefreshProperties.All makes the property grid reread every property when the mode
		/// changes.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Donchian trend", 
				Description = "Select trend mode for Donchian Channel", 			GroupName = "Input Parameters",		Order = 2)]
		[NinjaScriptProperty]
		[RefreshProperties(RefreshProperties.All)]
		public TDmamaDonchianTrendMode TrendMode
		{
			get { return trendMode; }
			set { trendMode = value; }
		}


		/// <summary>
		/// The 0 to 1 range keeps the band between the midband and the Donchian line, as in the
		/// worked example in OnBarUpdate.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Fast trend channel", 
				Description = "Please select multiplier between 0 and 1 for setting fast trend channel", 			GroupName = "Trend Channel Multipliers",		Order = 0)]
		[NinjaScriptProperty]
		[Range(0, 1)]
		public double MultiplierFast
		{
			get { return multiplierFast; }
			set { multiplierFast = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Slow trend channel", 
				Description = "Please select multiplier between 0 and 1 for setting slow trend channel", 			GroupName = "Trend Channel Multipliers",		Order = 1)]
		[NinjaScriptProperty]
		[Range(0, 1)]
		public double MultiplierSlow
		{
			get { return multiplierSlow; }
			set { multiplierSlow = value; }
		}


		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Show midband", 
				Description = "Displays the channel midband on the chart", 			GroupName = "Display Options",			 	Order = 0)]
		public bool ShowMidband
		{
			get { return showMidband; }
			set { showMidband = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Show Donchian channel", 
				Description = "Displays the Donchian channel on the chart", 		GroupName = "Display Options",				 	Order = 1)]
		public bool ShowDonchianChannel
		{
			get { return showDonchianChannel; }
			set { showDonchianChannel = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Show fast trend channel", 
				Description = "Displays the fast trend channel on the chart", 		GroupName = "Display Options",				 	Order = 2)]
		public bool ShowFastTrendChannel
		{
			get { return showFastTrendChannel; }
			set { showFastTrendChannel = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Show slow trend channel", 
				Description = "Displays the slow trend channel on the chart", 		GroupName = "Display Options",				 	Order = 3)]
		public bool ShowSlowTrendChannel
		{
			get { return showSlowTrendChannel; }
			set { showSlowTrendChannel = value; }
		}

		/// <summary>
		/// Applied in Historical together with the three opacity values.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Channel flooding", 
				Description = "Activates channel flooding", 						GroupName = "Display Options",			 	Order = 4)]
		public bool ChannelFlooding
		{
			get { return channelFlooding; }
			set { channelFlooding = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Show paint bars", 
				Description = "Activates paint bars", 								GroupName = "Display Options",			 	Order = 5)]
		public bool ShowPaintBars
		{
			get { return showPaintBars; }
			set { showPaintBars = value; }
		}

		// plots
		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Bullish trend", 
				Description = "Sets the color for a bullish trend", 				GroupName = "Plots" ,							Order = 0)]
		public Brush UpBrush
		{
			get { return upBrush; }
			set { upBrush = value; }
		}
		/// <summary>
		/// Brushes are kept out of XML settings by XmlIgnore on UpBrush; this hidden string
		/// property carries the colour into and out of saved settings through Serialize, and each
		/// brush below has the same pair.
		/// </summary>
		[Browsable(false)]
		public string UpBrushSerializable
		{
			get { return Serialize.BrushToString(upBrush); }
			set { upBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Bearish trend", 
				Description = "Sets the color for a bearish trend", 				GroupName = "Plots" ,							Order = 1)]
		public Brush DownBrush
		{
			get { return downBrush; }
			set { downBrush = value; }
		}
		[Browsable(false)]
		public string DownBrushSerializable
		{
			get { return Serialize.BrushToString(downBrush); }
			set { downBrush = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Neutral trend", 
				Description = "Sets the color for a neutral trend", 				GroupName = "Plots" ,							Order = 2)]
		public Brush NeutralBrush
		{
			get { return neutralBrush; }
			set { neutralBrush = value; }
		}
		[Browsable(false)]
		public string NeutralBrushSerializable
		{
			get { return Serialize.BrushToString(neutralBrush); }
			set { neutralBrush = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Plot style midband", 
				Description = "Sets the plot style for the midband plot", 			GroupName = "Plots" ,							Order = 3)]
		public PlotStyle Plot0Style
		{
			get { return plot0Style; }
			set { plot0Style = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Dash style midband", 
				Description = "Sets the dash style for the midband plot", 			GroupName = "Plots",							Order = 4)]
		public DashStyleHelper Dash0Style
		{
			get { return dash0Style; }
			set { dash0Style = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Plot width midband", 
				Description = "Sets the plot width for the midband plot", 			GroupName = "Plots" ,							Order = 5)]
		[Range(0, int.MaxValue)]
		public int Plot0Width
		{
			get { return plot0Width; }
			set { plot0Width = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Plot style Donchian channel", 
				Description = "Sets the plot style for the Donchian channel plots", GroupName = "Plots",					Order = 6)]
		public PlotStyle Plot1Style
		{
			get { return plot1Style; }
			set { plot1Style = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Dash style Donchian channel", 
				Description = "Sets the dash style for the Donchian channel plots", GroupName = "Plots",					Order = 7)]
		public DashStyleHelper Dash1Style
		{
			get { return dash1Style; }
			set { dash1Style = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Plot width Donchian channel", 
				Description = "Sets the plot width for the Donchian channel plots", GroupName = "Plots",					Order = 8)]
		[Range(0, int.MaxValue)]
		public int Plot1Width
		{
			get { return plot1Width; }
			set { plot1Width = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Plot style fast channel", 
				Description = "Sets the plot style for the fast trend channel plots", GroupName = "Plots",				Order = 9)]
		public PlotStyle Plot3Style
		{
			get { return plot3Style; }
			set { plot3Style = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Dash style fast channel", 
				Description = "Sets the dash style for the fast trend channel plots", GroupName = "Plots",				Order = 10)]
		public DashStyleHelper Dash3Style
		{
			get { return dash3Style; }
			set { dash3Style = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Plot width fast channel", 
				Description = "Sets the plot width for the fast trend channel plots", GroupName = "Plots",				Order = 11)]
		[Range(0, int.MaxValue)]
		public int Plot3Width
		{
			get { return plot3Width; }
			set { plot3Width = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Plot style slow channel", 
				Description = "Sets the plot style for the slow trend channel plots",GroupName = "Plots",				Order = 12)]
		public PlotStyle Plot5Style
		{
			get { return plot5Style; }
			set { plot5Style = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Dash style slow channel", 
				Description = "Sets the dash style for the slow trend channel plots",GroupName = "Plots",				Order = 13)]
		public DashStyleHelper Dash5Style
		{
			get { return dash5Style; }
			set { dash5Style = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Plot width slow channel", 
				Description = "Sets the plot width for the slow trend channel plots",GroupName = "Plots",				Order = 14)]
		[Range(0, int.MaxValue)]
		public int Plot5Width
		{
			get { return plot5Width; }
			set { plot5Width = value; }
		}

		// channel fill
		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Donchian channel", 
				Description = "Sets the color for the Donchian Channel", 			GroupName = "Channel Fill",						Order = 0)]
		public Brush DonchianBrushS
		{
			get { return donchianBrushS; }
			set { donchianBrushS = value; }
		}
		[Browsable(false)]
		public string DonchianBrushSSerializable
		{
			get { return Serialize.BrushToString(donchianBrushS); }
			set { donchianBrushS = Serialize.StringToBrush(value); }
		}

		/// <summary>
		/// Divided by 100 in Configure; a value of 0 also switches the fill off in Historical.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Donchian channel opacity", 
				Description = "Select channel opacity between 0 (transparent) and 100 (no opacity)", GroupName = "Channel Fill",	Order = 1)]
		[Range(0, 100)]
		public int DonchianOpacity
		{
			get { return donchianOpacity; }
			set { donchianOpacity = value; }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Fast trend channel", 
				Description = "Sets the color for the fast trend channel", 	GroupName = "Channel Fill",						Order = 2)]
		public Brush FastTrendBrushS
		{
			get { return fastTrendBrushS; }
			set { fastTrendBrushS = value; }
		}
		[Browsable(false)]
		public string FastTrendBrushSSerializable
		{
			get { return Serialize.BrushToString(fastTrendBrushS); }
			set { fastTrendBrushS = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Fast channel opacity", 
				Description = "Select channel opacity between 0 (transparent) and 100 (no opacity)", GroupName = "Channel Fill",	Order = 3)]
		[Range(0, 100)]
		public int FastTrendOpacity
		{
			get { return fastTrendOpacity; }
			set { fastTrendOpacity = value; }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Slow trend channel", 
				Description = "Sets the color for the slow trend channel", 			GroupName = "Channel Fill",						Order = 4)]
		public Brush SlowTrendBrushS
		{
			get { return slowTrendBrushS; }
			set { slowTrendBrushS = value; }
		}
		[Browsable(false)]
		public string SlowTrendBrushSSerializable
		{
			get { return Serialize.BrushToString(slowTrendBrushS); }
			set { slowTrendBrushS = Serialize.StringToBrush(value); }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Slow channel opacity", 
				Description = "Select channel opacity between 0 (transparent) and 100 (no opacity)", GroupName = "Channel Fill",	Order = 5)]
		[Range(0, 100)]
		public int SlowTrendOpacity
		{
			get { return slowTrendOpacity; }
			set { slowTrendOpacity = value; }
		}

		// Paint Bars
		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Bullish upclose", 
				Description = "Sets the color for a bullish trend", 				GroupName = "Paint Bars" ,						Order = 0)]
		public Brush UpBrushUp
		{
			get { return upBrushUp; }
			set { upBrushUp = value; }
		}
		[Browsable(false)]
		public string UpBrushUpSerializable
		{
			get { return Serialize.BrushToString(upBrushUp); }
			set { upBrushUp = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Bullish downclose", 
				Description = "Sets the color for a bullish trend", 				GroupName = "Paint Bars",						Order = 1)]
		public Brush UpBrushDown
		{
			get { return upBrushDown; }
			set { upBrushDown = value; }
		}
		[Browsable(false)]
		public string UpBrushDownSerializable
		{
			get { return Serialize.BrushToString(upBrushDown); }
			set { upBrushDown = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Bullish candle outline", 
				Description = "Sets the color for candle outlines", 				GroupName = "Paint Bars" ,						Order = 2)]
		public Brush UpBrushOutline
		{
			get { return upBrushOutline; }
			set { upBrushOutline = value; }
		}
		[Browsable(false)]
		public string UpBrushOutlineSerializable
		{
			get { return Serialize.BrushToString(upBrushOutline); }
			set { upBrushOutline = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Bearish upclose", 
				Description = "Sets the color for a bearish trend", 				GroupName = "Paint Bars" ,						Order = 3)]
		public Brush DownBrushUp
		{
			get { return downBrushUp; }
			set { downBrushUp = value; }
		}
		[Browsable(false)]
		public string DownBrushUpSerializable
		{
			get { return Serialize.BrushToString(downBrushUp); }
			set { downBrushUp = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Bearish downclose", 
				Description = "Sets the color for a bearish trend", 				GroupName = "Paint Bars",						Order = 4)]
		public Brush DownBrushDown
		{
			get { return downBrushDown; }
			set { downBrushDown = value; }
		}
		[Browsable(false)]
		public string DownBrushDownSerializable
		{
			get { return Serialize.BrushToString(downBrushDown); }
			set { downBrushDown = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Bearish candle outline", 
				Description = "Sets the color for candle outlines", 				GroupName = "Paint Bars" ,						Order = 5)]
		public Brush DownBrushOutline
		{
			get { return downBrushOutline; }
			set { downBrushOutline = value; }
		}
		[Browsable(false)]
		public string DownBrushOutlineSerializable
		{
			get { return Serialize.BrushToString(downBrushOutline); }
			set { downBrushOutline = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Neutral upclose", 
				Description = "Sets the color for a neutral trend", 				GroupName = "Paint Bars" ,						Order = 6)]
		public Brush NeutralBrushUp
		{
			get { return neutralBrushUp; }
			set { neutralBrushUp = value; }
		}
		[Browsable(false)]
		public string NeutralBrushUpSerializable
		{
			get { return Serialize.BrushToString(neutralBrushUp); }
			set { neutralBrushUp = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Neutral downclose", 
				Description = "Sets the color for a neutral trend", 				GroupName = "Paint Bars",						Order = 7)]
		public Brush NeutralBrushDown
		{
			get { return neutralBrushDown; }
			set { neutralBrushDown = value; }
		}
		[Browsable(false)]
		public string NeutralBrushDownSerializable
		{
			get { return Serialize.BrushToString(neutralBrushDown); }
			set { neutralBrushDown = Serialize.StringToBrush(value); }
		}

		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Neutral candle outline", 
				Description = "Sets the color for candle outlines", 				GroupName = "Paint Bars" ,						Order = 8)]
		public Brush NeutralBrushOutline
		{
			get { return neutralBrushOutline; }
			set { neutralBrushOutline = value; }
		}
		[Browsable(false)]
		public string NeutralBrushOutlineSerializable
		{
			get { return Serialize.BrushToString(neutralBrushOutline); }
			set { neutralBrushOutline = Serialize.StringToBrush(value); }
		}

		// sound alerts
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Sound alerts", 												GroupName = "Sound Alerts", 			Order = 0)]
		public bool SoundAlerts
		{
			get { return soundAlerts; }
			set { soundAlerts = value; }
		}	

		/// <summary>
		/// Only a file name; Historical prefixes the sounds folder of the install directory.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "New uptrend", 
				Description = "Sound file for new uptrend", 						GroupName = "Sound Alerts", 	Order = 1)]
		public string NewUptrend
		{
			get { return newUptrend; }
			set { newUptrend = value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "New downtrend",
				Description = "Sound file for new downtrend", 						GroupName = "Sound Alerts", 	Order = 2)]
		public string NewDowntrend
		{
			get { return newDowntrend; }
			set { newDowntrend= value; }
		}

		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "New neutral trend", 
				Description = "Sound file for new neutral trend", 					GroupName = "Sound Alerts", 	Order = 3)]
		public string NewNeutraltrend
		{
			get { return newNeutraltrend; }
			set { newNeutraltrend= value; }
		}

		/// <summary>
		/// Seconds passed to Alert before the same alert can sound again.
		/// </summary>
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Rearm time", 
				Description = "Rearm time for alerts in seconds", 					GroupName = "Sound Alerts", 	Order = 4)]
		[Range(0, int.MaxValue)]
		public int RearmTime
		{
			get { return rearmTime; }
			set { rearmTime= value; }
		}

		/// <summary>
		/// The empty setter discards any assignment and XmlIgnore keeps the value out of saved
		/// settings, so the grid shows the built-in text.
		/// </summary>
		[XmlIgnore()]
		[Display(ResourceType = typeof(NinjaTrader.Custom.Resource), 				Name = "Release and date", 
				Description = "Release and date", 									GroupName = "Version", 			Order = 0)]
		public string VersionString
		{
			get { return versionString; }
			set { }
		}

		#endregion

		// format Y axis labels to chat panel labels
		public override string FormatPriceMarker(double price)
		{
			// On the price panel, axis labels are rounded to the tick size and formatted like
			// instrument prices; on another panel the default format applies.
			if (indicatorIsOnPricePanel)
			    return Instrument.MasterInstrument.FormatPrice(Instrument.MasterInstrument.RoundToTickSize(price));
			else
				return base.FormatPriceMarker(price);
		}

		private bool IsConnected()
		{
			// True only with Bars present, a connected price status and a current time inside a
			// session; the conditions are evaluated left to right, so the connection is queried
			// only when Bars exists.
			if 	(Bars != null 
				&& Bars.Instrument.GetMarketDataConnection().PriceStatus == ConnectionStatus.Connected
				&& sessionIterator.IsInSession(Now, true, true))
				return true;
				
			return false;
		}
	
		/// <summary>
		/// In playback the connection's replay clock is used, otherwise the local clock; sub-second
		/// parts are dropped, so 10:15:30.750 becomes 10:15:30.000.
		/// </summary>
		private DateTime Now
		{
			get 
			{ 
				DateTime now	= Bars.Instrument.GetMarketDataConnection().Options.Provider == Provider.Playback ? 
					Bars.Instrument.GetMarketDataConnection().Now :  
					DateTime.Now;
				
				if (now.Millisecond > 0)
				{
					// Flooring the whole seconds since Globals.MinDate and adding them back
					// removes the milliseconds.
					now		= Globals.MinDate.AddSeconds(Math.Floor(now.Subtract(Globals.MinDate).TotalSeconds));	
				}
				
				return now;
			}
		}

		// We need to dispose resources when RenderTarget change because those resources are based on a old RenderTarget
		public override void OnRenderTargetChanged() 
		{		
			// Device brushes belong to one render target, so the old ones are disposed and new
			// ones made from the frozen fill brushes whenever the target changes; OnRender uses
			// these fields directly.
			if (donchianBrushDX != null)        donchianBrushDX.Dispose();
			if (fastTrendBrushDX != null)       fastTrendBrushDX.Dispose();
			if (slowTrendBrushDX != null)       slowTrendBrushDX.Dispose();
			
			if (RenderTarget != null)
			{
				try
				{
					donchianBrushDX 	= donchianBrush.ToDxBrush(RenderTarget);
					fastTrendBrushDX 	= fastTrendBrush.ToDxBrush(RenderTarget);
					slowTrendBrushDX 	= slowTrendBrush.ToDxBrush(RenderTarget);
				}
				catch (Exception)
				{}
			}			
		}
	
		/// <summary>
		/// Fills each enabled channel as one closed polygon, running right to left along the upper
		/// line and back left to right along the lower line over the visible bars, then lets the
		/// base class draw the plots on top.
		/// </summary>
		protected override void OnRender(ChartControl chartControl, ChartScale chartScale)
		{
			// Nothing is drawn before the channel has a full window, when the visible range runs
			// past the loaded bars, or when the indicator is hidden.
			if (ChartBars == null || BarsArray[0].Count < ChartBars.ToIndex || ChartBars.ToIndex < BarsRequiredToPlot || !IsVisible)
				return;

			int idx 				= ChartBars.ToIndex;
										
			if (idx < 0 || BarsArray[0].Count < idx)
				return;
				
			// Saved so each fill can switch antialiasing and put it back afterwards.
			AntialiasMode oldAntiAliasMode = RenderTarget.AntialiasMode;
			
			// Only equidistant bar spacing allows x positions to be extrapolated past the last
			// bar.
			bool isSimpleMode		= chartControl.BarSpacingType == BarSpacingType.EquidistantMulti 
										|| chartControl.BarSpacingType == BarSpacingType.Equidistant;

			// Index of the newest bar; lastBarOffset steps back one under bar-close calculation,
			// where the newest bar has not been processed yet.
			int barOffset			= Input.Count -1;
			int lastBarOffset		= barOffset - (Calculate == Calculate.OnBarClose ? 1 : 0);
			// The right edge of the fill is the last visible bar or the last computed bar,
			// whichever comes first.
			int rightMostBarIndex	= Math.Min(idx, lastBarOffset);

			int fromIndex 	= ChartBars.FromIndex;
			
			// Fills never begin left of BarsRequiredToPlot or the first visible bar.
			int startIndex			= Math.Max(BarsRequiredToPlot, fromIndex);
			
			int xx					= 0;
			int x1					= 0;
			int yStart				= 0;
			int yDonchianLeft		= 0;
			int yFastLeft			= 0;
			int ySlowLeft			= 0;
			int yDonchianUp			= 0;
			int yDonchianDown		= 0;
			int yFastUp				= 0;
			int yFastDown			= 0;
			int ySlowUp				= 0;
			int ySlowDown			= 0;
			int firstIndex			= 0;
			int currentIndex		= 0;
			int oldIndex			= 0;
			int lastIndex			= 0;
			int pointCount			= 0;
			
			double xTreshold		= 0;
			
			bool firstRun			= true;

			// Room for one upper and one lower point per bar from startIndex to rightMostBarIndex,
			// plus the bars a positive shift adds on the right; bars 600 to 700 with displacement
			// 3 need 2*(100+3+1) = 208 points.
			SharpDX.Vector2[] vectors		= new SharpDX.Vector2[2*(rightMostBarIndex - startIndex + Math.Max(0, displacement) + 1)];
			
			// Draws only if the shifted right edge lies right of startIndex.
			if (rightMostBarIndex + displacement > startIndex)
			{
				// firstIndex is the bar position of the rightmost point, whose values are read
				// from firstIndex - displacement; with displacement 3 and a right edge at 700, the
				// polygon starts at the position of bar 703 showing bar 700's values.
				if (displacement >= 0)
					firstIndex		= rightMostBarIndex + displacement;
				else
					firstIndex		= Math.Min(rightMostBarIndex, lastBarOffset + displacement);
				
				// Positions right of the last bar have no x of their own, so a per-bar pixel step
				// is measured back from idx; idx at x 800 and idx-3 at x 770 with displacement 3
				// give 10 pixels per bar.
				if (isSimpleMode && firstIndex > lastBarOffset)
				    xTreshold		= Convert.ToDouble(chartControl.GetXByBarIndex(ChartBars, idx) - chartControl.GetXByBarIndex(ChartBars, idx - displacement)) / displacement;
				
				// Left-edge y values, copied into yStart for the branch of each fill loop that
				// starts from a stored point.
				yDonchianLeft	= chartScale.GetYByValue(UpperDonchian.GetValueAt(firstIndex - displacement));
				yFastLeft		= chartScale.GetYByValue(UpperFastChannel.GetValueAt(firstIndex - displacement));
				ySlowLeft		= chartScale.GetYByValue(UpperSlowChannel.GetValueAt(firstIndex - displacement));
				
				// donchian channel
				if (donchianChannelIsFlooded)
				{
					yStart				= yDonchianLeft;
					currentIndex		= firstIndex;
					firstRun			= true;
					
					// The first pass starts pointCount at -1 so the first upper point lands in
					// vectors[0]; the inner loop runs down to startIndex, so after one pass
					// currentIndex equals startIndex and the check at the end of the loop leaves
					// it.
					while (currentIndex >= startIndex)
					{
						oldIndex			= currentIndex;

						if (firstRun)
							pointCount			= -1;
						else
						{
							pointCount			= 0;
							vectors[0]			= new SharpDX.Vector2(x1, yStart);
						}
						
						for (int index = currentIndex; index >= startIndex; index--)
						{
							// Past the last real bar on an equidistant chart, x is extrapolated
							// from the last bar's x with the measured step; elsewhere the chart
							// supplies x for the index.
							if (isSimpleMode && displacement > 0 && index > barOffset)
								xx				= chartControl.GetXByBarIndex(ChartBars, barOffset) + (int)((index - barOffset) * xTreshold);
							else
								xx				= chartControl.GetXByBarIndex(ChartBars, index);
							
							// Values come from index - displacement, so each point sits
							// displacement bars away from the bar it was computed on.
							yDonchianUp			= chartScale.GetYByValue(UpperDonchian.GetValueAt(index - displacement));
							
							pointCount++;
							vectors[pointCount]	= new SharpDX.Vector2(xx, yDonchianUp);
							
							lastIndex			= index;
						}
						
						currentIndex			= lastIndex;
						
						// Returning rightward along the lower line closes the outline into a band
						// without crossing itself.
						for (int index = lastIndex; index <= oldIndex; index++)
						{
							if (isSimpleMode && displacement > 0 && index > barOffset)
								xx				= chartControl.GetXByBarIndex(ChartBars, barOffset) + (int)((index - barOffset) * xTreshold);
							else
								xx				= chartControl.GetXByBarIndex(ChartBars, index);
							
							yDonchianDown		= chartScale.GetYByValue(LowerDonchian.GetValueAt(index - displacement));
							
							pointCount++;
							vectors[pointCount]	= new SharpDX.Vector2(xx, yDonchianDown);
						}

						// The geometry holds Direct2D resources and is disposed after each fill;
						// the sink is closed before the fill so the figure is complete.
						SharpDX.Direct2D1.PathGeometry channelPathGeometry = new SharpDX.Direct2D1.PathGeometry(Globals.D2DFactory);
						using (GeometrySink geometrySink = channelPathGeometry.Open())
						{
							geometrySink.BeginFigure(vectors[0], FigureBegin.Filled);
							
							for (int index = 1; index <= pointCount; index++)
								geometrySink.AddLine(vectors[index]);
							
							geometrySink.EndFigure(FigureEnd.Closed);
							geometrySink.Close();
							// Per-primitive antialiasing smooths the polygon edges, and the
							// previous mode is restored so later drawing is unaffected.
							RenderTarget.AntialiasMode = AntialiasMode.PerPrimitive;
							RenderTarget.FillGeometry(channelPathGeometry, donchianBrushDX);
							RenderTarget.AntialiasMode = oldAntiAliasMode;	
						}

						channelPathGeometry.Dispose();
						
						firstRun	= false;
						
						if (currentIndex <= startIndex)
							break;
					}
				}
				
				// fast trend channel
				if (fastTrendChannelIsFlooded)
				{
					// Same construction as the Donchian fill, using the fast bands and the fast
					// fill brush.
					yStart			= yFastLeft;
					currentIndex	= firstIndex;
					firstRun		= true;
					
					while (currentIndex >= startIndex)
					{
						oldIndex			= currentIndex;

						if (firstRun)
							pointCount			= -1;
						else
						{
							pointCount			= 0;
							vectors[0]			= new SharpDX.Vector2(x1, yStart);
						}
						
						for (int index = currentIndex; index >= startIndex; index--)
						{
							if (isSimpleMode && displacement > 0 && index > barOffset)
								xx				= chartControl.GetXByBarIndex(ChartBars, barOffset) + (int)((index - barOffset) * xTreshold);
							else
								xx				= chartControl.GetXByBarIndex(ChartBars, index);
							
							yFastUp			= chartScale.GetYByValue(UpperFastChannel.GetValueAt(index - displacement));
							
							pointCount++;
							vectors[pointCount]	= new SharpDX.Vector2(xx, yFastUp);
							
							lastIndex			= index;
						}
						
						currentIndex			= lastIndex;
						
						for (int index = lastIndex; index <= oldIndex; index++)
						{
							if (isSimpleMode && displacement > 0 && index > barOffset)
								xx				= chartControl.GetXByBarIndex(ChartBars, barOffset) + (int)((index - barOffset) * xTreshold);
							else
								xx				= chartControl.GetXByBarIndex(ChartBars, index);
							
							yFastDown		= chartScale.GetYByValue(LowerFastChannel.GetValueAt(index - displacement));
							
							pointCount++;
							vectors[pointCount]	= new SharpDX.Vector2(xx, yFastDown);
						}

						SharpDX.Direct2D1.PathGeometry channelPathGeometry = new SharpDX.Direct2D1.PathGeometry(Globals.D2DFactory);
						using (GeometrySink geometrySink = channelPathGeometry.Open())
						{
							geometrySink.BeginFigure(vectors[0], FigureBegin.Filled);
							
							for (int index = 1; index <= pointCount; index++)
								geometrySink.AddLine(vectors[index]);
							
							geometrySink.EndFigure(FigureEnd.Closed);
							geometrySink.Close();
							RenderTarget.AntialiasMode = AntialiasMode.PerPrimitive;
							RenderTarget.FillGeometry(channelPathGeometry, fastTrendBrushDX);
							RenderTarget.AntialiasMode = oldAntiAliasMode;	
						}

						channelPathGeometry.Dispose();
						
						firstRun	= false;
						
						if (currentIndex <= startIndex)
							break;
					}
				}
				
				// Slow trend channel
				if (slowTrendChannelIsFlooded)
				{
					// Same construction again with the slow bands and the slow fill brush.
					yStart			= ySlowLeft;
					currentIndex	= firstIndex;
					firstRun		= true;
					
					while (currentIndex >= startIndex)
					{
						oldIndex			= currentIndex;

						if (firstRun)
							pointCount			= -1;
						else
						{
							pointCount			= 0;
							vectors[0]			= new SharpDX.Vector2(x1, yStart);
						}
						
						for (int index = currentIndex; index >= startIndex; index--)
						{
							if (isSimpleMode && displacement > 0 && index > barOffset)
								xx				= chartControl.GetXByBarIndex(ChartBars, barOffset) + (int)((index - barOffset) * xTreshold);
							else
								xx				= chartControl.GetXByBarIndex(ChartBars, index);
							
							ySlowUp			= chartScale.GetYByValue(UpperSlowChannel.GetValueAt(index - displacement));
							
							pointCount++;
							vectors[pointCount]	= new SharpDX.Vector2(xx, ySlowUp);
							
							lastIndex			= index;
						}
						
						currentIndex			= lastIndex;
						
						for (int index = lastIndex; index <= oldIndex; index++)
						{
							if (isSimpleMode && displacement > 0 && index > barOffset)
								xx				= chartControl.GetXByBarIndex(ChartBars, barOffset) + (int)((index - barOffset) * xTreshold);
							else
								xx				= chartControl.GetXByBarIndex(ChartBars, index);
							
							ySlowDown		= chartScale.GetYByValue(LowerSlowChannel.GetValueAt(index - displacement));
							
							pointCount++;
							vectors[pointCount]	= new SharpDX.Vector2(xx, ySlowDown);
						}

						SharpDX.Direct2D1.PathGeometry channelPathGeometry = new SharpDX.Direct2D1.PathGeometry(Globals.D2DFactory);
						using (GeometrySink geometrySink = channelPathGeometry.Open())
						{
							geometrySink.BeginFigure(vectors[0], FigureBegin.Filled);
							
							for (int index = 1; index <= pointCount; index++)
								geometrySink.AddLine(vectors[index]);
							
							geometrySink.EndFigure(FigureEnd.Closed);
							geometrySink.Close();
							RenderTarget.AntialiasMode = AntialiasMode.PerPrimitive;
							RenderTarget.FillGeometry(channelPathGeometry, slowTrendBrushDX);
							RenderTarget.AntialiasMode = oldAntiAliasMode;	
						}

						channelPathGeometry.Dispose();
						
						firstRun	= false;
						
						if (currentIndex <= startIndex)
							break;
					}
				}
			}

			// Called last so the plot lines are drawn over the fills.
			base.OnRender(chartControl, chartScale);
		}
	}
}

/// <summary>
/// The series the Donchian channel is taken from. High_Low is AutoSelect under another name: the
/// channel of the highs and lows.
/// </summary>
public enum TDmamaDonchianInput
{
	/// <summary>
	/// AutoSelect is the only member that uses two series, highs and lows; each other member feeds
	/// one series to both MAX and MIN, and non-price inputs ignore the choice.
	/// </summary>
	AutoSelect, Open, Close, Median, Typical, Weighted, High_Low = AutoSelect
}

/// <summary>
/// The trend filter of the channel. Default is Breakouts, the first mode, under another name.
/// </summary>
public enum TDmamaDonchianTrendMode
{
	/// <summary>
	/// Breakouts, Fast and Composite can yield the neutral state; Slow only switches between up and
	/// down.
	/// </summary>
	Breakouts, Fast, Slow, Composite, Default = Breakouts
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		/// <summary>
		/// Instances made through the factory methods below, reused while their parameters and
		/// input match.
		/// </summary>
		private DChannelTWST[] cacheDChannelTWST;
		/// <summary>
		/// Uses the caller's own Input as the indicator's input.
		/// </summary>
		public DChannelTWST DChannelTWST(TDmamaDonchianInput selectedInput, int period, TDmamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return DChannelTWST(Input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}

		public DChannelTWST DChannelTWST(ISeries<double> input, TDmamaDonchianInput selectedInput, int period, TDmamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			// Linear search for an instance with equal parameters and input; the doubles are
			// compared exactly, so 0.5 and 0.5000001 lead to separate instances. Without a match,
			// a new instance with these settings goes to CacheIndicator together with the cache
			// array by reference.
			if (cacheDChannelTWST != null)
				for (int idx = 0; idx < cacheDChannelTWST.Length; idx++)
					if (cacheDChannelTWST[idx] != null && cacheDChannelTWST[idx].SelectedInput == selectedInput && cacheDChannelTWST[idx].Period == period && cacheDChannelTWST[idx].TrendMode == trendMode && cacheDChannelTWST[idx].MultiplierFast == multiplierFast && cacheDChannelTWST[idx].MultiplierSlow == multiplierSlow && cacheDChannelTWST[idx].EqualsInput(input))
						return cacheDChannelTWST[idx];
			return CacheIndicator<DChannelTWST>(new DChannelTWST(){ SelectedInput = selectedInput, Period = period, TrendMode = trendMode, MultiplierFast = multiplierFast, MultiplierSlow = multiplierSlow }, input, ref cacheDChannelTWST);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategy overloads forward to the same-named methods of the strategy's indicator member,
		/// with or without an explicit input.
		/// </summary>
		public Indicators.DChannelTWST DChannelTWST(TDmamaDonchianInput selectedInput, int period, TDmamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return indicator.DChannelTWST(Input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}

		public Indicators.DChannelTWST DChannelTWST(ISeries<double> input , TDmamaDonchianInput selectedInput, int period, TDmamaDonchianTrendMode trendMode, double multiplierFast, double multiplierSlow)
		{
			return indicator.DChannelTWST(input, selectedInput, period, trendMode, multiplierFast, multiplierSlow);
		}
	}
}

#endregion

