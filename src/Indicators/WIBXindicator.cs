/*
 * Paints each bar by where its close stands against three exponential averages, and plots those
 * averages. OnStateChange sets defaults and, once data is loaded, builds the condition series and
 * the three EMA indicators. OnBarUpdate then runs on each closed bar: it copies the averages into
 * the plots, derives a condition from 1 to 6, picks the bar and outline brushes by that number and
 * can mark entries into the outer zones with arrows. Each brush property is paired with a string
 * property that carries it through saved settings, and the generated methods at the end reuse a
 * cached instance for equal parameters and input.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Exponential averages of the high, the close and the low. Each bar is in one of six conditions
	/// and is painted with that condition's brushes: 1 close above the high average with the close
	/// average rising, 2 close above the high average, 3 between the averages on an up bar, 4 between
	/// them on a down bar, 5 close below the low average, 6 close below it with the close average
	/// falling.
	/// </summary>
	public class WIBXindicator : Indicator
	{
		/// <summary>
		/// Built once data is loaded and read on every bar, where the three plots are copied from
		/// them.
		/// </summary>
		private EMA emaHigh, emaClose, emaLow;
		/// <summary>
		/// One value per bar holding the condition number; exposed through Condition and read one
		/// bar back to detect zone changes for arrows.
		/// </summary>
		private Series<double> condition;

		protected override void OnStateChange()
		{
			if (State == State.SetDefaults)
			{
				Description					= @"Bars painted by where the close stands against EMAs of the high, close and low.";
				Name						= "WIBXindicator";
				Calculate					= Calculate.OnBarClose;
				IsOverlay					= true;
				DisplayInDataBox			= true;
				DrawOnPricePanel			= true;
				IsSuspendedWhileInactive	= true;
				// The three periods are independent of each other, and each must be at least 1 by
				// its Range attribute.
				Emah						= 14;
				Emac						= 14;
				Emal						= 14;
				DrawArrows					= false;
				// The bar and outline brushes of a condition share one default: both upper
				// conditions are lime, both middle ones yellow and both lower ones red.
				BarCondition1 = BarCondition2 = CandleOutlineCondition1 = CandleOutlineCondition2 = Brushes.Lime;
				BarCondition3 = BarCondition4 = CandleOutlineCondition3 = CandleOutlineCondition4 = Brushes.Yellow;
				BarCondition5 = BarCondition6 = CandleOutlineCondition5 = CandleOutlineCondition6 = Brushes.Red;
				// Plot order matters, because OnBarUpdate writes Values[0], [1] and [2] as the
				// high, close and low averages.
				AddPlot(Brushes.Green, "EMA high");
				AddPlot(Brushes.Gray, "EMA close");
				AddPlot(Brushes.Red, "EMA low");
			}
			else if (State == State.DataLoaded)
			{
				condition	= new Series<double>(this);
				// The high and low averages take the bar's high and low series, while the close
				// average takes Input, so a non-close input changes only the middle plot and the
				// rising or falling test.
				emaHigh		= EMA(High, Emah);
				emaClose	= EMA(Input, Emac);
				emaLow		= EMA(Low, Emal);
			}
		}

		protected override void OnBarUpdate()
		{
			Values[0][0] = emaHigh[0];
			Values[1][0] = emaClose[0];
			Values[2][0] = emaLow[0];

			// Comparisons are strict, so a close exactly on either average falls into the middle
			// conditions. Example: a close of 105 against a high average of 104 gives 1 if the
			// close average is rising and 2 if it is not.
			if (Close[0] > emaHigh[0])
				condition[0] = IsRising(emaClose) ? 1 : 2;
			else if (Close[0] < emaLow[0])
				condition[0] = IsFalling(emaClose) ? 6 : 5;
			else
				condition[0] = Close[0] >= Open[0] ? 3 : 4;

			// Every branch above yields 1 to 6, so c - 1 indexes the six brushes from 0 to 5; for
			// instance condition 4 picks the fourth entry of each array.
			int c = (int)condition[0];
			BarBrush			= new[] { BarCondition1, BarCondition2, BarCondition3, BarCondition4, BarCondition5, BarCondition6 }[c - 1];
			CandleOutlineBrush	= new[] { CandleOutlineCondition1, CandleOutlineCondition2, CandleOutlineCondition3, CandleOutlineCondition4, CandleOutlineCondition5, CandleOutlineCondition6 }[c - 1];

			// The CurrentBar check keeps condition[1] from being read on the first bar. An up
			// arrow marks a bar entering 1 or 2 from 3 to 6, and a down arrow one entering 5 or 6
			// from 1 to 4; moving within a zone draws nothing. Tags carry the bar number, so each
			// arrow stays instead of replacing the previous one. Arrows sit two ticks beyond the
			// low or high.
			if (DrawArrows && CurrentBar > 0)
			{
				if (c <= 2 && condition[1] > 2)
					Draw.ArrowUp(this, "WIBXUp" + CurrentBar, false, 0, Low[0] - 2 * TickSize, BarCondition1);
				else if (c >= 5 && condition[1] < 5)
					Draw.ArrowDown(this, "WIBXDown" + CurrentBar, false, 0, High[0] + 2 * TickSize, BarCondition6);
			}
		}

		#region Properties
		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name = "EMA of high", Order = 1, GroupName = "Parameters")]
		public int Emah
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name = "EMA of close", Order = 2, GroupName = "Parameters")]
		public int Emac
		{ get; set; }

		[NinjaScriptProperty]
		[Range(1, int.MaxValue)]
		[Display(Name = "EMA of low", Order = 3, GroupName = "Parameters")]
		public int Emal
		{ get; set; }

		[NinjaScriptProperty]
		[Display(Name = "Draw arrows", Order = 4, GroupName = "Parameters")]
		public bool DrawArrows
		{ get; set; }

		/// <summary>
		/// Brushes are kept out of XML serialization; the paired string property below carries them
		/// instead.
		/// </summary>
		[XmlIgnore]
		[Display(Name = "Bar, condition 1", Order = 5, GroupName = "Colors")]
		public Brush BarCondition1
		{ get; set; }

		/// <summary>
		/// Hidden from the property grid; it converts the brush to and from text so saved settings
		/// keep the color. The same pairing repeats for each of the twelve brushes.
		/// </summary>
		[Browsable(false)]
		public string BarCondition1Serializable
		{
			get { return Serialize.BrushToString(BarCondition1); }
			set { BarCondition1 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Bar, condition 2", Order = 6, GroupName = "Colors")]
		public Brush BarCondition2
		{ get; set; }

		[Browsable(false)]
		public string BarCondition2Serializable
		{
			get { return Serialize.BrushToString(BarCondition2); }
			set { BarCondition2 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Bar, condition 3", Order = 7, GroupName = "Colors")]
		public Brush BarCondition3
		{ get; set; }

		[Browsable(false)]
		public string BarCondition3Serializable
		{
			get { return Serialize.BrushToString(BarCondition3); }
			set { BarCondition3 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Bar, condition 4", Order = 8, GroupName = "Colors")]
		public Brush BarCondition4
		{ get; set; }

		[Browsable(false)]
		public string BarCondition4Serializable
		{
			get { return Serialize.BrushToString(BarCondition4); }
			set { BarCondition4 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Bar, condition 5", Order = 9, GroupName = "Colors")]
		public Brush BarCondition5
		{ get; set; }

		[Browsable(false)]
		public string BarCondition5Serializable
		{
			get { return Serialize.BrushToString(BarCondition5); }
			set { BarCondition5 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Bar, condition 6", Order = 10, GroupName = "Colors")]
		public Brush BarCondition6
		{ get; set; }

		[Browsable(false)]
		public string BarCondition6Serializable
		{
			get { return Serialize.BrushToString(BarCondition6); }
			set { BarCondition6 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Candle outline, condition 1", Order = 11, GroupName = "Colors")]
		public Brush CandleOutlineCondition1
		{ get; set; }

		[Browsable(false)]
		public string CandleOutlineCondition1Serializable
		{
			get { return Serialize.BrushToString(CandleOutlineCondition1); }
			set { CandleOutlineCondition1 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Candle outline, condition 2", Order = 12, GroupName = "Colors")]
		public Brush CandleOutlineCondition2
		{ get; set; }

		[Browsable(false)]
		public string CandleOutlineCondition2Serializable
		{
			get { return Serialize.BrushToString(CandleOutlineCondition2); }
			set { CandleOutlineCondition2 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Candle outline, condition 3", Order = 13, GroupName = "Colors")]
		public Brush CandleOutlineCondition3
		{ get; set; }

		[Browsable(false)]
		public string CandleOutlineCondition3Serializable
		{
			get { return Serialize.BrushToString(CandleOutlineCondition3); }
			set { CandleOutlineCondition3 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Candle outline, condition 4", Order = 14, GroupName = "Colors")]
		public Brush CandleOutlineCondition4
		{ get; set; }

		[Browsable(false)]
		public string CandleOutlineCondition4Serializable
		{
			get { return Serialize.BrushToString(CandleOutlineCondition4); }
			set { CandleOutlineCondition4 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Candle outline, condition 5", Order = 15, GroupName = "Colors")]
		public Brush CandleOutlineCondition5
		{ get; set; }

		[Browsable(false)]
		public string CandleOutlineCondition5Serializable
		{
			get { return Serialize.BrushToString(CandleOutlineCondition5); }
			set { CandleOutlineCondition5 = Serialize.StringToBrush(value); }
		}

		[XmlIgnore]
		[Display(Name = "Candle outline, condition 6", Order = 16, GroupName = "Colors")]
		public Brush CandleOutlineCondition6
		{ get; set; }

		[Browsable(false)]
		public string CandleOutlineCondition6Serializable
		{
			get { return Serialize.BrushToString(CandleOutlineCondition6); }
			set { CandleOutlineCondition6 = Serialize.StringToBrush(value); }
		}

		/// <summary>The bar's condition, 1 to 6.</summary>
		[Browsable(false)]
		[XmlIgnore]
		public Series<double> Condition
		{
			// Holds one condition per processed bar, created when the data is loaded.
			get { return condition; }
		}
		#endregion
	}
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
	public partial class Indicator : NinjaTrader.Gui.NinjaScript.IndicatorRenderBase
	{
		private WIBXindicator[] cacheWIBXindicator;
		public WIBXindicator WIBXindicator(int emah, int emac, int emal, bool drawArrows)
		{
			return WIBXindicator(Input, emah, emac, emal, drawArrows);
		}

		public WIBXindicator WIBXindicator(ISeries<double> input, int emah, int emac, int emal, bool drawArrows)
		{
			// Returns an existing instance only when all four parameters and the input match;
			// otherwise CacheIndicator builds one with these values and stores it in the cache
			// array.
			if (cacheWIBXindicator != null)
				for (int idx = 0; idx < cacheWIBXindicator.Length; idx++)
					if (cacheWIBXindicator[idx] != null && cacheWIBXindicator[idx].Emah == emah && cacheWIBXindicator[idx].Emac == emac && cacheWIBXindicator[idx].Emal == emal && cacheWIBXindicator[idx].DrawArrows == drawArrows && cacheWIBXindicator[idx].EqualsInput(input))
						return cacheWIBXindicator[idx];
			return CacheIndicator<WIBXindicator>(new WIBXindicator(){ Emah = emah, Emac = emac, Emal = emal, DrawArrows = drawArrows }, input, ref cacheWIBXindicator);
		}
	}
}

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class Strategy : NinjaTrader.Gui.NinjaScript.StrategyRenderBase
	{
		/// <summary>
		/// Strategy overloads hand the call to the hosted indicator's methods, so lookups go
		/// through that cache.
		/// </summary>
		public Indicators.WIBXindicator WIBXindicator(int emah, int emac, int emal, bool drawArrows)
		{
			return indicator.WIBXindicator(Input, emah, emac, emal, drawArrows);
		}

		public Indicators.WIBXindicator WIBXindicator(ISeries<double> input , int emah, int emac, int emal, bool drawArrows)
		{
			return indicator.WIBXindicator(input, emah, emac, emal, drawArrows);
		}
	}
}

#endregion

