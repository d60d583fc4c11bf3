#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript;
using SharpDX;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using SharpDX.Multimedia;

#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	/// <summary>
	/// Property-grid converter for ELTENIA2VWAP that hides settings which do not apply to the
	/// current SessionType and BandType.
	/// </summary>
	public class ELTENIA2VWAPTypeConverter : IndicatorBaseConverter
	{
		
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
	
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Falls back to plain reflection when the base converter offers no properties, so the
			// grid is never left empty.
			PropertyDescriptorCollection propertyDescriptorCollection = base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes);
			
			// Cast throws if value is not an ELTENIA2VWAP; the converter must only be attached to
			// that indicator.
			ELTENIA2VWAP indicator = (ELTENIA2VWAP)value;

			WSTamaSessionTypeVWAPD sessionType = indicator.SessionType;
			WSTamaBandTypeVWAPD bandType = indicator.BandType;
    
			// Hidden properties are re-added with Browsable(false) rather than dropped, so they
			// stay in the collection and are only hidden in the grid.
			PropertyDescriptorCollection filteredProperties = new PropertyDescriptorCollection(null);
			foreach (PropertyDescriptor prop in propertyDescriptorCollection)
			{
				// The first enum value of the session type hides the custom time zone and session
				// start/end.
				if( sessionType == default(WSTamaSessionTypeVWAPD) ){	// Session Type Options
					if ( prop.Name == "CustomTZSelector" || prop.Name == "S_CustomSessionStart" || prop.Name == "S_CustomSessionEnd" ){	// Custom session settings
						filteredProperties.Add(new PropertyDescriptorExtended(prop, o => value, null, new Attribute[] { new BrowsableAttribute(false) }));	// Hide conditional settings
						// Continue stops a property from being added twice when a later rule would
						// also match it.
						continue;
					}
				}
				
				if ( bandType == WSTamaBandTypeVWAPD.None ){	// Band Type Options
					if ( prop.Name == "MultiplierSD1" || prop.Name == "MultiplierSD2" || prop.Name == "MultiplierSD3" 		// Hide Conditional settings
					||  prop.Name == "MultiplierQR1" || prop.Name == "MultiplierQR2" || prop.Name == "MultiplierQR3" 		// Hide Conditional settings
					||  prop.Name == "InnerBandBrush" || prop.Name == "MiddleBandBrush" || prop.Name == "OuterBandBrush" 
					||  prop.Name == "Plot1Style" || prop.Name == "Dash1Style" || prop.Name == "Plot1Width"
					||  prop.Name == "InnerAreaOpacity" || prop.Name == "MiddleAreaOpacity" || prop.Name == "OuterAreaOpacity" ){
						filteredProperties.Add(new PropertyDescriptorExtended(prop, o => value, null, new Attribute[] { new BrowsableAttribute(false) }));	// Hide conditional settings
						continue;
					}
				}
				// Any band type other than the first enum value hides the SD multipliers.
				if( bandType != default(WSTamaBandTypeVWAPD) ){
					if ( prop.Name == "MultiplierSD1" || prop.Name == "MultiplierSD2" || prop.Name == "MultiplierSD3"){ // Hide SD multipliers
						filteredProperties.Add(new PropertyDescriptorExtended(prop, o => value, null, new Attribute[] { new BrowsableAttribute(false) }));	// Hide SD multipliers
						continue;
					}
				}
				// QR multipliers show only for Quarter_Range.
				if( bandType != WSTamaBandTypeVWAPD.Quarter_Range ){
					if ( prop.Name == "MultiplierQR1" || prop.Name == "MultiplierQR2" || prop.Name == "MultiplierQR3" ){ // Hide Quarter Range Band multipliers
						filteredProperties.Add(new PropertyDescriptorExtended(prop, o => value, null, new Attribute[] { new BrowsableAttribute(false) }));	// Hide Quarter Range Band multipliers
						continue;
					}
				}
				// Properties matched by no rule pass through unchanged.
				filteredProperties.Add(prop);
			}
			
			return filteredProperties;
		}
	}
}
