/*
 * Handles clicks on four chart toggle buttons and declares the strategy's user inputs.
 * OnButtonClick finds the clicked button by reference, confirms it by Name and current label, then
 * swaps the label, restyles the button and sets one flag: autoButtonClicked, Indi_ExitClicked,
 * btnBUYTradesClicked or btnSELLTradesClicked. The rest of the file is properties whose
 * NinjaScriptProperty, Display, Range and PropertyEditor attributes set how each input is grouped,
 * ordered, edited and bounded in the parameter grid. Each Brush input is paired with a hidden
 * string property so the colour can be saved and restored through XML.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;

namespace NinjaTrader.NinjaScript.Strategies
{
	public partial class WaveSwingTraderELTENIA : Strategy
	{
		/// <summary>
		/// Toggle handler: each button has an On branch and an Off branch, and the label it
		/// currently shows picks which one runs, so the label and its flag change together on every
		/// click.
		/// </summary>
		private void OnButtonClick(object sender, RoutedEventArgs e)
		{
			// A sender that is not a Button becomes null here; in each branch the reference
			// comparison is tested first, so Name and Content are only read after the sender has
			// matched one of the button fields.
			System.Windows.Controls.Button senderButton = sender as System.Windows.Controls.Button;

			// The Name check means the auto button must be named "CloseButton". If its Name or
			// label text is changed, no branch matches and the click does nothing. The (string)
			// cast needs Content to stay a plain string, because any other object type would throw
			// here.
			if (senderButton == autoButton && senderButton.Name == "CloseButton" && (string)senderButton.Content == "Auto-Off")
			{
				// The branches are chained with else-if because this branch rewrites Content. With
				// separate ifs, the "Auto-On" test below would then match in the same click and
				// switch the button straight back.
				senderButton.Content = "Auto-On";
				autoButton.Background = Brushes.Lime;
				autoButton.Foreground = Brushes.Black;
				autoButton.BorderBrush = Brushes.Cyan;
				// Worked case: a button reading "Auto-Off" becomes "Auto-On" and autoButtonClicked
				// becomes true. A second click takes the next branch and returns both to the
				// starting state.
				autoButtonClicked = true;
			}
			
			else if (senderButton == autoButton && senderButton.Name == "CloseButton" && (string)senderButton.Content == "Auto-On")
			{
				// Reverse of the branch above: it restores the white-on-black Off look and keeps
				// the cyan border that both states share.
				senderButton.Content = "Auto-Off";
				autoButton.Background = Brushes.Black;
				autoButton.Foreground = Brushes.White;
				autoButton.BorderBrush = Brushes.Cyan;
				autoButtonClicked = false;
			}
			
			    else if (senderButton == Indi_Exit && senderButton.Name == "Indi_Exit" && (string)senderButton.Content == "Indi_Exit/On")
			{
				// For Indi_Exit the On label is tested first. Either order works, because only the
				// branch that matches the current label runs.
				senderButton.Content = "Indi_Exit/Off";
				Indi_Exit.Background = Brushes.Black;
				Indi_Exit.Foreground = Brushes.White;
				Indi_Exit.BorderBrush = Brushes.Cyan;
				// Indi_ExitClicked follows the label: it is false whenever the button reads
				// "Indi_Exit/Off".
				Indi_ExitClicked = false;
			}
			
			else if (senderButton == Indi_Exit && senderButton.Name == "Indi_Exit" && (string)senderButton.Content == "Indi_Exit/Off")
			{
				// Off to On turns the background cyan with black text, so background and border
				// match in this state.
				senderButton.Content = "Indi_Exit/On";
				Indi_Exit.Background = Brushes.Cyan;
				Indi_Exit.Foreground = Brushes.Black;
				Indi_Exit.BorderBrush = Brushes.Cyan;
				Indi_ExitClicked = true;
			}
			
			else if (senderButton == btnBUYTrades && senderButton.Name == "btnBUYTrades" && (string)senderButton.Content == "Long/Off")
			{
				// Long button: "Long/Off" becomes "Long/On" with a green background, and
				// btnBUYTradesClicked is set to true.
				senderButton.Content = "Long/On";
				btnBUYTrades.Background = Brushes.Green;
				btnBUYTrades.Foreground = Brushes.White;
				btnBUYTrades.BorderBrush = Brushes.Cyan;
				btnBUYTradesClicked = true;
			}
			else if (senderButton == btnBUYTrades && senderButton.Name == "btnBUYTrades" && (string)senderButton.Content == "Long/On")
			{
				// The Off state keeps lime text on black, so the button still shows which side it
				// controls while it is off.
				senderButton.Content = "Long/Off";
				btnBUYTrades.Background = Brushes.Black;
				btnBUYTrades.Foreground = Brushes.Lime;
				btnBUYTrades.BorderBrush = Brushes.Cyan;
				btnBUYTradesClicked = false;
			}
			else if (senderButton == btnSELLTrades && senderButton.Name == "btnSELLTrades" && (string)senderButton.Content == "Short/On")
			{
				// As with Indi_Exit, the Short button tests its On label first. Its pink-on-black
				// Off look mirrors the Long button's lime-on-black.
				senderButton.Content = "Short/Off";
				btnSELLTrades.Background = Brushes.Black;
				btnSELLTrades.Foreground = Brushes.Pink;
				btnSELLTrades.BorderBrush = Brushes.Cyan;
				btnSELLTradesClicked = false;
			}
			else if (senderButton == btnSELLTrades && senderButton.Name == "btnSELLTrades" && (string)senderButton.Content == "Short/Off")
			{
				// Off to On sets a brown background and btnSELLTradesClicked to true. The Long and
				// Short flags are set independently here, so both can be true at once.
				senderButton.Content = "Short/On";
				btnSELLTrades.Background = Brushes.Brown;
				btnSELLTrades.Foreground = Brushes.White;
				btnSELLTrades.BorderBrush = Brushes.Cyan;
				btnSELLTradesClicked = true;
			}
		}
		
#region UserInputs
		
        #region AutoTrading
		
		 /// <summary>
		 /// These switches are grid inputs paired with the panel toggles above. Long_Switch's Order
		 /// = 00 is the integer 0, the same as Auto_Switch and Short_Switch, so the numeric
		 /// prefixes in their display names are what tell them apart.
		 /// </summary>
		 [NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "1_Auto On/Off", Description = "Auto trading turn on/off from control panel", Order = 0)]
        public bool Auto_Switch
        { get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "2_Long On/Off", Description = "Long trading on/off from control panel", Order = 00)]
        public bool Long_Switch
        { get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "3_Short On/Off", Description = "Short trading on/off from control panel", Order = 0)]
        public bool Short_Switch
        { get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "4_Ind_Exit On/Off", Description = "Indicator_Exit On/Off from control panel", Order = 1)]
        public bool Ind_Exit_Switch
        { get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "5_Scaling On/Off", Description = "Scaling On/Off from control panel", Order = 2)]
        public bool Scaling_Switch
        { get; set; }
		
		    #endregion
			
		/// <summary>
		/// Range makes the grid reject a setup value below -100.
		/// </summary>
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "SetUp-#", Description = "SetUp#", Order = 3)]
        public int setup
        { get; set; }
		
		/// <summary>
		/// WEntry and WExit are enum-typed, so the grid offers their members as choices rather than
		/// free numbers.
		/// </summary>
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "A_1_Entry_Type", Description = "Entry_Type Agreements", Order = 4)]
        public WEntry_IBX_Calculate_2_TrendMode_input_data_Tyoe WEntry
        { get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "A_2_Exit_Type", Description = "Exit_Type Agreements", Order = 5)]
        public WExit_IBX_Calculate_2_TrendMode_input_data_Tyoe WExit
        { get; set; }
		
		/// <summary>
		/// VWAP_PrftTrgt has no Range attribute because it is a bool.
		/// </summary>
		[NinjaScriptProperty]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "PrftTrgt_Levels", Description = "Fast", Order = 6)]
        public bool VWAP_PrftTrgt
        { get; set; }
		
		/// <summary>
		/// Fast, Slow and StepMA_chaseBars accept any value from -100000 upward, which includes
		/// zero and negative values.
		/// </summary>
		[NinjaScriptProperty]
        [Range(-100000, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "Fast_StepMA", Description = "Indicator_Value", Order = 7)]
        private int Fast
        { get; set; }
		
		[NinjaScriptProperty]
        [Range(-100000, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "Slow_StepMA", Description = "Indicator_Value", Order = 8)]
        private int Slow
        { get; set; }
		
		[NinjaScriptProperty]
        [Range(-100000, int.MaxValue)]
        [Display(GroupName = "#0000_Entry_&_Exit_Type", Name = "StepMA_chaseBars", Description = "StepMA_chaseBars", Order = 9)]
        private int StepMA_chaseBars
        { get; set; }
		
        #region VWAP and Profit_Target
		
		/// <summary>
		/// VWAP heads its own "#0000_VWAP" group. Its Order 1 and the Orders 3 and 4 of the time
		/// inputs below set the sequence in which they appear.
		/// </summary>
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#0000_VWAP", Name = "B_1_VWAP", Description = "Entry_Type Agreements", Order = 1)]
        public ELTENIA_VWAP VWAP
        { get; set; }
		
		/// <summary>
		/// The TimeEditorKey editor lets the user edit this DateTime as a time of day. End_VWAP
		/// uses the same editor, and nothing here relates the two values.
		/// </summary>
		[Display(Name = "B_2_Start_VWAP", GroupName = "#0000_VWAP", Order = 3)]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		[NinjaScriptProperty]
public DateTime Start_VWAP { get; set; }

[Display(Name = "B_3_End_VWAP", GroupName = "#0000_VWAP", Order = 4)]
[NinjaScriptProperty]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
public DateTime End_VWAP { get; set; }
		#endregion
		
		#region D_Channel
		#region D_Channel_display_properties
		
		/// <summary>
		/// XmlIgnore keeps this Brush out of the saved XML. The string property below carries the
		/// colour instead.
		/// </summary>
		[XmlIgnore]
		[Display(Name = "Up_Bar_Color", Description = "Up_Bar_Color", Order = 53, GroupName = "#00_D_Channel")]
		public System.Windows.Media.Brush PanelColorRising_3 { get; set; }
		
		/// <summary>
		/// Browsable(false) hides this string from the grid, and it is the member that gets
		/// persisted. Serialize.BrushToString writes PanelColorRising_3 out, and StringToBrush
		/// rebuilds it on load. The getter and setter must both point at the same brush, or the
		/// saved colour comes back on the wrong input.
		/// </summary>
		[Browsable(false)]
		public string PanelColorRisingSerializable_3
		{
			get { return Serialize.BrushToString(PanelColorRising_3); }
			set { PanelColorRising_3 = Serialize.StringToBrush(value); }
		}
		
		[XmlIgnore]
		[Display(Name = "Nutral_Bar_Color ", Description = "Nutral_Bar_Color", Order = 54, GroupName = "#00_D_Channel")]
		public System.Windows.Media.Brush Nutral_3 { get; set; }
		
		/// <summary>
		/// This uses the same pairing as above for Nutral_3. The persisted name is the property
		/// name as written, with its doubled suffix, so renaming it would stop previously saved
		/// strings from matching.
		/// </summary>
		[Browsable(false)]
		public string Nutral_3Serializable_3
		{
			get { return Serialize.BrushToString(Nutral_3); }
			set { Nutral_3 = Serialize.StringToBrush(value); }
		}
		
		[XmlIgnore]
		[Display(Name = "Down_Bar_Color ", Description = "Down_Bar_Color", Order = 55, GroupName = "#00_D_Channel")]
		public System.Windows.Media.Brush PanelColorFalling_3 { get; set; }

		/// <summary>
		/// The falling-bar colour follows the same Brush and string pattern.
		/// </summary>
		[Browsable(false)]
		public string PanelColorFallingSerializable_3
		{
			get { return Serialize.BrushToString(PanelColorFalling_3); }
			set { PanelColorFalling_3 = Serialize.StringToBrush(value); }
		}
				
		[XmlIgnore]
		[Display(Name = "Candle_Body_Outline ", Description = "Candle_Body_Outline", Order = 56, GroupName = "#00_D_Channel")]
		public System.Windows.Media.Brush Candleoutline_3 { get; set; }

		/// <summary>
		/// The candle outline colour follows the same pattern. Candle_Outline below is the bool
		/// that switches it.
		/// </summary>
		[Browsable(false)]
		public string CandleoutlineSerializable_3
		{
			get { return Serialize.BrushToString(Candleoutline_3); }
			set { Candleoutline_3 = Serialize.StringToBrush(value); }
		}
		
		/// <summary>
		/// Candle_Outline is a plain bool, so unlike the brushes it needs no string twin.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "Candle_Body_Outline On/Off", Description = "Candle_Body_Outline On/Off", Order = 57, GroupName = "#00_D_Channel")]
		public bool Candle_Outline
		{ get; set; }
		#endregion		
		
		/// <summary>
		/// The negative Order values -3, -2 and -1 place PaintBars, Arrows and Dchannel ahead of
		/// the Order 0 entries in the "#00_D_Channel" group.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "C00_PaintBars_SuperTrend", Order = -3, GroupName = "#00_D_Channel")]
		public bool PaintBars
		{ get; set; }
							
		[NinjaScriptProperty]
		[Display(Name = "C0_ShowArrows_SuperTrend", Order = -2, GroupName = "#00_D_Channel")]
		public bool Arrows
		{ get; set; }
			
		[NinjaScriptProperty]
        [Range(-100000, int.MaxValue)]
        [Display(GroupName = "#00_D_Channel", Name = "C_1_Bars_Colors_Value", Description = "Indicator_Value", Order = -1)]
        public int Dchannel
        { get; set; }
		
		/// <summary>
		/// Indicator_Mode, SuperTrend_Type, SuperTrend_Type_ATR, D_TrendMode_Tyoe and
		/// D_TrendMode_input_Tyoe each select one member of their own enum type. Their Orders run
		/// from 0 to 5 after the three negative-order inputs.
		/// </summary>
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#00_D_Channel", Name = "C_2_Indicator_Mode", Description = "D_1_MovingAverage_Type", Order = 0)]
        public WvDonchianTrendMode_Indicator_Mode Indicator_Mode
		{ get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#00_D_Channel", Name = "C_3_M/A_Type_Mode", Description = "MovingAverage_Type_Mode", Order = 1)]
        public WvTWSTLorraVel_Trend_Type SuperTrend_Type
		{ get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#00_D_Channel", Name = "C_4_Trend_Mode_Type", Description = "Trend_Mode_Type", Order = 2)]
        public WvTWSTLorraVel_ATR_Type SuperTrend_Type_ATR
		{ get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#00_D_Channel", Name = "A_1_Input_Data_Type", Description = "Input_Data_Type", Order = 3)]
        private WvSuperTrend_Type_Input_Data Input_Data_Type
		{ get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#00_D_Channel", Name = "C_5_Filter_D_Channel_Tyoe", Description = "D_1_MovingAverage_Type", Order = 4)]
        public WvDonchianTrendMode_Tyoe D_TrendMode_Tyoe
		{ get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#00_D_Channel", Name = "C_6_Filter_Input_data_Type", Description = "D_1_MovingAverage_Type", Order = 5)]
        public WvDonchianTrendMode_input_data_Tyoe D_TrendMode_input_Tyoe
		{ get; set; }
		
		/// <summary>
		/// D_Exit's display name repeats the "C_5" prefix used by D_TrendMode_Tyoe. Its place in
		/// the grid comes from Order 6, not from the name.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "C_5_D_Exit_Alone", Description = "0_D_Channel_Exit", Order = 6, GroupName = "#00_D_Channel")]
		private bool D_Exit
		{ get; set; }
			#endregion
			
		#region Indicator__Values
		
		/// <summary>
		/// EMASloop has no Range attribute, so any int is accepted, including zero and negative
		/// values. The same holds for trender and cCI below.
		/// </summary>
		[NinjaScriptProperty]
        [Display(GroupName = "#01Indicators_filters_Values", Name = "D_1_EMA_Value", Description = "EMASloop", Order = 1)]
        public int EMASloop
		{ get; set; }
		
		/// <summary>
		/// Swinger must be at least 1.
		/// </summary>
		[NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(GroupName = "#01Indicators_filters_Values", Name = "D_2_4BreakOuts_Value", Description = "Swing_BreakOuts.", Order = 2)]
        public int Swinger
		{ get; set; }
		
		/// <summary>
		/// StpLEVEL and StpVALUE share the -100 floor. They also share a description text, so only
		/// their names and Orders 3 and 4 distinguish them in the grid.
		/// </summary>
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#01Indicators_filters_Values", Name = "D_3_StpMA_Level", Description = "Risk/Reward plot on the entry signal", Order = 3)]
        public int StpLEVEL
		{ get; set; }
		
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#01Indicators_filters_Values", Name = "D_4_StpMA_Value", Description = "Risk/Reward plot on the entry signal", Order = 4)]
        public int StpVALUE
		{ get; set; }
		
		[NinjaScriptProperty]
        [Display(GroupName = "#01Indicators_filters_Values", Name = "D_5_TrendLine_Value", Description = "TrendLine", Order = 5)]
        public int trender
		{ get; set; }
		
		
		/// <summary>
		/// cCI can be reached two ways: through the auto-property, or through the GetCCI and SetCCI
		/// pair below. Both routes read and write the same value, and neither applies any check.
		/// </summary>
		[NinjaScriptProperty]
        [Display(GroupName = "#01Indicators_filters_Values", Name = "D_6_CCI_Value", Description = "CCI_Value", Order = 6)]
        public int cCI { get; set; }

          /// <summary>
          /// Returns the current cCI value unchanged.
          /// </summary>
          public int GetCCI()
          {
            return cCI;
          }
          /// <summary>
          /// Assigns cCI directly, with no bound applied, so any int passes.
          /// </summary>
          public void SetCCI(int value)
          {
            cCI = value;
          }
        #endregion
        #endregion
		
        #region E_Chase_Bars
		
		/// <summary>
		/// This bool heads the "#1000_Chase_Bars" group at Order 0, ahead of the four bar counts.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "E_0_Plot_Chase_bar_dot", Description = "E_0_Plot_Chase_bar_dot.", Order = 0, GroupName = "#1000_Chase_Bars")]
		public bool Chase_bar_dot
		{ get; set; }
		
		/// <summary>
		/// VWAP_Chase_Bars is the only chase count here that allows values down to -100. The other
		/// three counts must be at least 1.
		/// </summary>
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#1000_Chase_Bars", Name = "E_1_VWAP_Chase_Bars", Description = "VWAP_Chase_Bars", Order = 1)]
        public int VWAP_Chase_Bars
		{ get; set; }
		
		/// <summary>
		/// The description contains \n escapes, so its tooltip text is split over several lines.
		/// </summary>
		[NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(GroupName = "#1000_Chase_Bars", Name = "E_2_Dchannel_&_IBX_Chase_Bars",
			Description = "stop chase to enter orders,\n on number of bars colors,\n if i dont get fill on limit orders.", Order = 2)]
        public int Cancel_Bars
		{ get; set; }
		
		[NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(GroupName = "#1000_Chase_Bars", Name = "E_3_Volume_Chase_Bars", Description = "Volume_Chase_Bars.", Order = 3)]
        public int Volume_Chase_Bars
		{ get; set; }
			
		/// <summary>
		/// Breakout reuses the Volume_Chase_Bars description text, so in the grid only its name and
		/// Order 4 set it apart.
		/// </summary>
		[NinjaScriptProperty]
        [Range(1, int.MaxValue)]
        [Display(GroupName = "#1000_Chase_Bars", Name = "E_4_Breakout_Chase_Bars", Description = "Volume_Chase_Bars.", Order = 4)]
        public int Breakout
		{ get; set; }
		#endregion
		
        #region TrendLine_Filter
        #region TrendLine_Filter_display_properties
		
		/// <summary>
		/// These colours use the same Brush and string pairing as the D_Channel colours, here with
		/// the _2 suffix.
		/// </summary>
		[XmlIgnore]
		[Display(Name = "2_TrendLine-Up B/G Color", Description = "Panel background when EMA Rising", Order = 53, GroupName = "#1TrendLine_Filter")]
		public System.Windows.Media.Brush PanelColorRising_2 { get; set; }
		
		/// <summary>
		/// This is the persisted string form of PanelColorRising_2, hidden from the grid.
		/// </summary>
		[Browsable(false)]
		public string PanelColorRisingSerializable_2
		{
			get { return Serialize.BrushToString(PanelColorRising_2); }
			set { PanelColorRising_2 = Serialize.StringToBrush(value); }
		}
		
		[XmlIgnore]
		[Display(Name = "3_TrendLine-Down B/G Color ", Description = "Panel background when EMA falling", Order = 54, GroupName = "#1TrendLine_Filter")]
		public System.Windows.Media.Brush PanelColorFalling_2 { get; set; }

		/// <summary>
		/// This is the persisted string form of PanelColorFalling_2.
		/// </summary>
		[Browsable(false)]
		public string PanelColorFallingSerializable_2
		{
			get { return Serialize.BrushToString(PanelColorFalling_2); }
			set { PanelColorFalling_2 = Serialize.StringToBrush(value); }
		}
			#endregion
			#endregion
		
		
        #region Open_Range
		/// <summary>
		/// StartRange and EndRange are edited as separate times. No attribute relates them, so each
		/// is checked on its own.
		/// </summary>
		[Display(Name = "1_Filter_Start_Range", Description = "StartRange_indicator", Order = 36, GroupName = "#1_Open_Range")]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		[NinjaScriptProperty]
public DateTime StartRange { get; set; }

[Display(Name = "2_Filter_End_Range", Description = "EndRange_indicator", Order = 37, GroupName = "#1_Open_Range")]
[NinjaScriptProperty]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
public DateTime EndRange { get; set; }
		#endregion
		
        #region CCI_Filter
        #region CCI_Filter_display_properties
	
		/// <summary>
		/// The CCI panel colours use Orders 24 and 26 and follow the same hidden-string persistence
		/// as the other brushes.
		/// </summary>
		[XmlIgnore]
		[Display(Name = "CCI-Up B/G Color", Description = "Panel background when CCI Rising", Order = 24, GroupName = "#1_CCI_Filter")]
		public System.Windows.Media.Brush PanelColorRising { get; set; }
		
		/// <summary>
		/// Serializes PanelColorRising through Serialize.BrushToString and rebuilds it through
		/// StringToBrush.
		/// </summary>
		[Browsable(false)]
		public string PanelColorRisingSerializable
		{
			get { return Serialize.BrushToString(PanelColorRising); }
			set { PanelColorRising = Serialize.StringToBrush(value); }
		}
		
		[XmlIgnore]
		[Display(Name = "CCI-Down B/G Color ", Description = "Panel background when CCI falling", Order = 26, GroupName = "#1_CCI_Filter")]
		public System.Windows.Media.Brush PanelColorFalling { get; set; }

		/// <summary>
		/// Serializes PanelColorFalling in the same way.
		/// </summary>
		[Browsable(false)]
		public string PanelColorFallingSerializable
		{
			get { return Serialize.BrushToString(PanelColorFalling); }
			set { PanelColorFalling = Serialize.StringToBrush(value); }
		}
		#endregion
			#endregion
			
        #region Risk_Reward
			
		/// <summary>
		/// R_R accepts values from -100 upward.
		/// </summary>
		[NinjaScriptProperty]
        [Range(-100, int.MaxValue)]
        [Display(GroupName = "#1_R/R", Name = "Risk/Reward Ratio", Description = "Risk/Reward plot on the entry signal", Order = 1)]
        private int R_R
		{ get; set; }
			#endregion
			
		#region TIME
			
		/// <summary>
		/// These inputs define two trading windows. Each window has a start time, a stop time and a
		/// TIME or TIME_2 on/off switch, using Orders 2 to 7.
		/// </summary>
		[Display(Name = "H1_1_Start_Trading_1", Description = " Start_Trading_Time_1", Order = 2, GroupName = "#1_TIMING")]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		[NinjaScriptProperty]
		private DateTime STARTTIME
		{ get; set; }
		
		[Display(Name = "H1_2_Stop_Trading_1", Description = "Stop_Trading_Time_1", Order = 3, GroupName = "#1_TIMING")]
		[NinjaScriptProperty]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		private DateTime STOPTIME
		{ get; set; }
		
		[NinjaScriptProperty]
        [Display(GroupName = "#1_TIMING", Name = "TIME On/Off_1", Description = "TIME On/Off", Order = 4)]
		private bool TIME
		{ get; set; }
		
		/// <summary>
		/// The second window's display names reuse the "H1_1" and "H1_2" prefixes of the first, so
		/// Orders 5 and 6 are what separate them.
		/// </summary>
		[Display(Name = "H1_1_Start_Trading_2", Description = " Start_Trading_Time_1", Order = 5, GroupName = "#1_TIMING")]
		[NinjaScriptProperty]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		private DateTime STARTTIME_2
		{ get; set; }
		
		[Display(Name = "H1_2_Stop_Trading_2", Description = "Stop_Trading_Time_1", Order = 6, GroupName = "#1_TIMING")]
		[NinjaScriptProperty]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		private DateTime STOPTIME_2
		{ get; set; }
		
		[NinjaScriptProperty]
        [Display(GroupName = "#1_TIMING", Name = "TIME On/Off_2", Description = "TIME On/Off", Order = 7)]
		private bool TIME_2
		{ get; set; }
		
		/// <summary>
		/// The session inputs share the "#1_TIMING" group and several Order numbers with the window
		/// inputs above. For example, Session1Start and STARTTIME both use Order 2.
		/// </summary>
		[NinjaScriptProperty]
		[Display(Name = "A1_UseSession", Order = 1, GroupName = "#1_TIMING")]
		public bool UseSession1
		{ get; set; }
		
		[Display(Name = "A1_SessionStart", Order = 2, GroupName = "#1_TIMING")]
		[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
		[NinjaScriptProperty]
public DateTime Session1Start { get; set; }

[Display(Name = "A1_SessionEnd", Order = 3, GroupName = "#1_TIMING")]
[NinjaScriptProperty]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
public DateTime Session1End { get; set; }

/// <summary>
/// Each UseSession switch is followed by its start and end times at the next two Order numbers, so
/// session 2 occupies Orders 4 to 6.
/// </summary>
[NinjaScriptProperty]
[Display(Name = "B2_UseSession", Order = 4, GroupName = "#1_TIMING")]
public bool UseSession2
{ get; set; }

[Display(Name = "B2_Session2Start", Order = 5, GroupName = "#1_TIMING")]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
[NinjaScriptProperty]
public DateTime Session2Start { get; set; }

[Display(Name = "B2_SessionEnd", Order = 6, GroupName = "#1_TIMING")]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
[NinjaScriptProperty]
public DateTime Session2End { get; set; }

/// <summary>
/// Session 3 occupies Orders 7 to 9.
/// </summary>
[NinjaScriptProperty]
[Display(Name = "C3_UseSession", Order = 7, GroupName = "#1_TIMING")]
public bool UseSession3
{ get; set; }

[Display(Name = "C3_SessionStart", Order = 8, GroupName = "#1_TIMING")]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
[NinjaScriptProperty]
public DateTime Session3Start { get; set; }

[Display(Name = "C3_SessionEnd", Order = 9, GroupName = "#1_TIMING")]
[NinjaScriptProperty]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
public DateTime Session3End { get; set; }

/// <summary>
/// Session 4 occupies Orders 10 to 12.
/// </summary>
[NinjaScriptProperty]
[Display(Name = "D4_UseSession", Order = 10, GroupName = "#1_TIMING")]
public bool UseSession4
{ get; set; }

[Display(Name = "D4_SessionStart", Order = 11, GroupName = "#1_TIMING")]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
[NinjaScriptProperty]
public DateTime Session4Start { get; set; }

[Display(Name = "D4_SessionEnd", Order = 12, GroupName = "#1_TIMING")]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
[NinjaScriptProperty]
public DateTime Session4End { get; set; }

/// <summary>
/// UseSession5 takes Order 13.
/// </summary>
[NinjaScriptProperty]
[Display(Name = "E5_UseSession", Order = 13, GroupName = "#1_TIMING")]
public bool UseSession5
{ get; set; }

/// <summary>
/// Session5Start takes Order 14, the last input in the "#1_TIMING" group.
/// </summary>
[Display(Name = "E5_SessionStart", Order = 14, GroupName = "#1_TIMING")]
[NinjaScriptProperty]
[PropertyEditor("NinjaTrader.Gui.Tools.TimeEditorKey")]
public DateTime Session5Start { get; set; }
		#endregion
	}
}
