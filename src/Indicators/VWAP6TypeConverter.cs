/*
 * Decides which VWAP6 settings the property grid shows, based on the indicator's current
 * SessionType and BandType. GetProperties passes visible properties through unchanged. It wraps
 * properties to hide in a descriptor carrying BrowsableAttribute(false) instead of dropping them,
 * so every property is still returned.
 */
#region Using declarations
using System;
using System.ComponentModel;
using NinjaTrader.Cbi;
using NinjaTrader.Custom;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using System.Xml.Serialization;
using System.Xml.Schema;
using NinjaTrader.Core.FloatingPoint;
#endregion
namespace NinjaTrader.NinjaScript.Indicators
{
	public class VWAP6TypeConverter : IndicatorBaseConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{ return true; }

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			// Falls back to the plain TypeDescriptor list when the base converter reports no
			// property support.
			PropertyDescriptorCollection propertyDescriptorCollection = base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : TypeDescriptor.GetProperties(value, attributes);
			VWAP6 indicator = (VWAP6)value;
			WSTamaSessionTypeVWAPD sessionType = indicator.SessionType;
			WSTamaBandTypeVWAPD bandType = indicator.BandType;
			PropertyDescriptorCollection filteredProperties = new PropertyDescriptorCollection(null);
			foreach (PropertyDescriptor item in propertyDescriptorCollection)
			{
				// Custom time zone and session times stay visible only when SessionType is not
				// Full_Session.
				if (sessionType != WSTamaSessionTypeVWAPD.Full_Session || !(item.Name == "CustomTZSelector" || item.Name == "S_CustomSessionStart" || item.Name == "S_CustomSessionEnd"))
				{
					// With BandType None, every band multiplier, brush, style, width and opacity
					// setting falls through to be hidden.
					if (bandType != WSTamaBandTypeVWAPD.None || !(item.Name == "MultiplierSD1" || item.Name == "MultiplierSD2" || item.Name == "MultiplierSD3" || item.Name == "MultiplierQR1" || item.Name == "MultiplierQR2" || item.Name == "MultiplierQR3" || item.Name == "InnerBandBrush" || item.Name == "MiddleBandBrush" || item.Name == "OuterBandBrush" || item.Name == "Plot1Style" || item.Name == "Dash1Style" || item.Name == "Plot1Width" || item.Name == "InnerAreaOpacity" || item.Name == "MiddleAreaOpacity" || item.Name == "OuterAreaOpacity"))
					{
						// Only the multiplier set matching the band type stays visible: SD for
						// Sigma_Deviation, QR for Quarter_Range.
						if (bandType != WSTamaBandTypeVWAPD.Sigma_Deviation && (item.Name == "MultiplierSD1" || item.Name == "MultiplierSD2" || item.Name == "MultiplierSD3"))
						{	filteredProperties.Add(new PropertyDescriptorExtended(item, (object o) => value, null, new Attribute[] { new BrowsableAttribute(false) })); }
						else if (bandType != WSTamaBandTypeVWAPD.Quarter_Range && (item.Name == "MultiplierQR1" || item.Name == "MultiplierQR2" || item.Name == "MultiplierQR3"))
						{	filteredProperties.Add(new PropertyDescriptorExtended(item, (object o) => value, null, new Attribute[] { new BrowsableAttribute(false) })); }
						else { filteredProperties.Add(item); }
						continue;
					}
				}
				// Reached by the session properties under Full_Session and the band properties
				// under None, which are returned hidden.
				filteredProperties.Add(new PropertyDescriptorExtended(item, (object o) => value, null, new Attribute[] { new BrowsableAttribute(false) }));
			}
			return filteredProperties;
		}
	}

}
