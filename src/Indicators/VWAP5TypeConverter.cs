/*
 * Hides VWAP5 settings in the property grid that do not apply to the indicator's current session
 * type and band type. GetProperties walks the standard descriptors in order and copies each into a
 * new collection. A matching property is wrapped in PropertyDescriptorExtended with
 * BrowsableAttribute(false) to hide it, and the rest are kept as they are. The checks run in
 * sequence, and the first rule that hides a property ends its processing.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;

#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
	public class VWAP5TypeConverter : IndicatorBaseConverter 
	{
		/// <summary>
		/// Returning true makes the type-descriptor system call GetProperties for this indicator.
		/// </summary>
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Falls back to plain TypeDescriptor reflection when the base converter offers no
			// property list.
			PropertyDescriptorCollection standardProperties = base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes);
			// The cast throws InvalidCastException if value is not a VWAP5.
			VWAP5				thisIndicator			= (VWAP5)value;
			WSTamaSessionTypeVWAPD	sessionType				= thisIndicator.SessionType;
			WSTamaBandTypeVWAPD		bandType				= thisIndicator.BandType;
			
			PropertyDescriptorCollection adjustedProperties = new PropertyDescriptorCollection(null);
			
			foreach (PropertyDescriptor prop in standardProperties)
			{
				// default(enum) is the member whose underlying value is zero, whatever its name.
				if (sessionType == default(WSTamaSessionTypeVWAPD))
					if (prop.Name == "CustomTZSelector" || prop.Name == "S_CustomSessionStart" || prop.Name == "S_CustomSessionEnd")
					{
						// continue stops the hidden descriptor from also being added unchanged at
						// the end of the loop.
						adjustedProperties.Add(new PropertyDescriptorExtended(prop, o => { return value; }, null, new BrowsableAttribute(false)));
						continue;
					}
				
				if (bandType == WSTamaBandTypeVWAPD.None)
					if (prop.Name == "MultiplierSD1" || prop.Name == "MultiplierSD2" || prop.Name == "MultiplierSD3" || prop.Name == "MultiplierQR1" || prop.Name == "MultiplierQR2" || prop.Name == "MultiplierQR3"
					|| prop.Name == "InnerBandBrush" || prop.Name == "MiddleBandBrush" || prop.Name == "OuterBandBrush" || prop.Name == "Plot1Style" || prop.Name == "Dash1Style" || prop.Name == "Plot1Width" || prop.Name == "InnerAreaOpacity" || prop.Name == "MiddleAreaOpacity"
					|| prop.Name == "OuterAreaOpacity")
					{
						adjustedProperties.Add(new PropertyDescriptorExtended(prop, o => { return value; }, null, new BrowsableAttribute(false)));
						continue;
					}
				
				if (bandType != WSTamaBandTypeVWAPD.StdErrorBand)
					if (prop.Name == "MultiplierSD1" || prop.Name == "MultiplierSD2" || prop.Name == "MultiplierSD3")
					{
						adjustedProperties.Add(new PropertyDescriptorExtended(prop, o => { return value; }, null, new BrowsableAttribute(false)));
						continue;
					}
				
				// With StdErrorBand, the SD multipliers pass the check above, and the QR
				// multipliers are hidden here.
				if (bandType != WSTamaBandTypeVWAPD.Quarter_Range)
					if (prop.Name == "MultiplierQR1" || prop.Name == "MultiplierQR2" || prop.Name == "MultiplierQR3")
					{
						adjustedProperties.Add(new PropertyDescriptorExtended(prop, o => { return value; }, null, new BrowsableAttribute(false)));
						continue;
					}
				
				// Properties that match no rule are kept as they are, in their original order.
				adjustedProperties.Add(prop);
			}
			return adjustedProperties;
		}
	}

}
