/*
 * Decides which properties of a VWAPTargetsELTENIA indicator the property grid shows, based on its
 * session and band settings. GetProperties reads SessionType and BandType from the instance and
 * copies each base descriptor into a new collection. Descriptors that do not apply are wrapped in
 * a PropertyDescriptorExtended with BrowsableAttribute(false) rather than left out.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.Windows;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
    public class VWAPTargetsELTENIATypeConverter : IndicatorBaseConverter
    {
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			// Returning true is what makes the grid ask this converter for its property list
			// through GetProperties.
			return true;
		}

	    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
	    {
		    // If the base converter reports no property support, the descriptors come from
		    // TypeDescriptor instead.
		    PropertyDescriptorCollection propertyDescriptorCollection = base.GetPropertiesSupported(context) ?
			    base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes);

		    // The cast assumes value is a VWAPTargetsELTENIA, and any other type throws
		    // InvalidCastException.
		    VWAPTargetsELTENIA indicator = (VWAPTargetsELTENIA) value;
			WSTamaSessionTypeVWAPD sessionType = indicator.SessionType;
			WSTamaBandTypeVWAPD    bandType = indicator.BandType;

		    PropertyDescriptorCollection filteredProperties = new PropertyDescriptorCollection(null);

		    foreach (PropertyDescriptor descriptor in propertyDescriptorCollection)
		    {
			    // Each descriptor takes the first branch it matches. The custom session fields are
			    // hidden only for Full_Session.
			    if (sessionType == WSTamaSessionTypeVWAPD.Full_Session &&
			        (descriptor.Name == "CustomTZSelector" ||
			         descriptor.Name == "S_CustomSessionStart" ||
			         descriptor.Name == "S_CustomSessionEnd"))
			    {
				    filteredProperties.Add(new PropertyDescriptorExtended(descriptor,
					    o => value,
					    null,
					    new BrowsableAttribute(false)));
			    }
			   else if (bandType == WSTamaBandTypeVWAPD.None && 
			            (descriptor.Name == "MultiplierSD1" || 
			             descriptor.Name == "MultiplierSD2" || 
			             descriptor.Name == "MultiplierSD3" ||
				     
			             descriptor.Name == "MultiplierQR1" || 
			             descriptor.Name == "MultiplierQR2" || 
			             descriptor.Name == "MultiplierQR3" ||

			             descriptor.Name == "InnerBandBrush" || 
			             descriptor.Name == "MiddleBandBrush" || 
			             descriptor.Name == "OuterBandBrush" ||

						 descriptor.Name == "Plot1Style" || 
			             descriptor.Name == "Dash1Style" ||
			             descriptor.Name == "Plot1Width" ||

			             descriptor.Name == "InnerAreaOpacity" || 
			             descriptor.Name == "MiddleAreaOpacity" || 
			             descriptor.Name == "OuterAreaOpacity"
			            ))
			    {
				    // With BandType None, every band multiplier, brush, style, width and opacity
				    // property is hidden.
				    filteredProperties.Add(new PropertyDescriptorExtended(descriptor,
					    o => value,
					    null,
					    new BrowsableAttribute(false)));
			    }
			    else if (bandType != WSTamaBandTypeVWAPD.StandardDeviation && 
			             (descriptor.Name == "MultiplierSD1" || 
			              descriptor.Name == "MultiplierSD2" || 
			              descriptor.Name == "MultiplierSD3"))
			    {
				    // For example, with Quarter_Range, MultiplierSD1 is hidden here, while
				    // MultiplierQR1 skips the next branch and is added unchanged.
				    filteredProperties.Add(new PropertyDescriptorExtended(descriptor, 
					    o => value, 
					    null,
					    new BrowsableAttribute(false)));
			    }
			    else if (bandType != WSTamaBandTypeVWAPD.Quarter_Range && 
			             (descriptor.Name == "MultiplierQR1" || 
			              descriptor.Name == "MultiplierQR2" || 
			              descriptor.Name == "MultiplierQR3"))
			    {
				    filteredProperties.Add(new PropertyDescriptorExtended(descriptor,
					    o => value, 
					    null,
					    new BrowsableAttribute(false)));
			    }
			    else
			    {
				    // Descriptors not named in any branch are added unchanged.
				    filteredProperties.Add(descriptor);
			    }
            }

		    // The result keeps the base collection's order.
		    return filteredProperties;
	    }
    }
}
