/*
 * Decides which VWAP4 settings the property grid shows, based on the indicator's current session
 * type and band type. It starts from the base converter's property list, or the type's own list if
 * the base reports no support. It then copies each descriptor into a new collection, either
 * unchanged or wrapped so that it is hidden. Because both selectors are read on every call, the
 * visible fields follow the chosen modes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript.DrawingTools;

namespace NinjaTrader.NinjaScript.Indicators
{
    public class VWAP4TypeConverter : NinjaTrader.NinjaScript.IndicatorBaseConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) { return true; }
        /// <summary>
        /// value must be a VWAP4 instance; the cast throws for any other object.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,object value, Attribute[] attributes)
        {
            var propertyCollection =base.GetPropertiesSupported(context) ?base.GetProperties(context, value, attributes) :TypeDescriptor.GetProperties(value, attributes);
            VWAP4 indicator = (VWAP4)value;
            WSTamaSessionTypeVWAPD sessionType = indicator.SessionType;
            WSTamaBandTypeVWAPD bandType = indicator.BandType;
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor pd in propertyCollection)
             {
                 if (sessionType == WSTamaSessionTypeVWAPD.Dayily)
                   if (pd.Name == "CustomTZSelector" || pd.Name == "S_CustomSessionStart" || pd.Name == "S_CustomSessionEnd")
                   {
                       // Rewraps the descriptor with Browsable(false) so the grid hides it while
                       // the property keeps existing, and continue stops it being added twice.
                       pdc.Add(new PropertyDescriptorExtended(pd, o => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                       continue;
                   }
                // With no bands, every multiplier, band brush, band style and area opacity is
                // hidden, whatever the later checks would decide.
                if (bandType == WSTamaBandTypeVWAPD.None)
                    if (pd.Name == "MultiplierSD1" || pd.Name == "MultiplierSD2" || pd.Name == "MultiplierSD3" || pd.Name == "MultiplierQR1" || pd.Name == "MultiplierQR2" || pd.Name == "MultiplierQR3" || pd.Name == "InnerBandBrush" || pd.Name == "MiddleBandBrush" || pd.Name == "OuterBandBrush" || pd.Name == "Plot1Style" || pd.Name == "Dash1Style" || pd.Name == "Plot1Width" || pd.Name == "InnerAreaOpacity" || pd.Name == "MiddleAreaOpacity" || pd.Name == "OuterAreaOpacity")
                    {
                        pdc.Add(new PropertyDescriptorExtended(pd, o => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                        continue;
                    }
                if (bandType != WSTamaBandTypeVWAPD.StdDevBands)
                    if (pd.Name == "MultiplierSD1" || pd.Name == "MultiplierSD2" || pd.Name == "MultiplierSD3")
                    {
                        pdc.Add(new PropertyDescriptorExtended(pd, o => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                        continue;
                    }
                // For example, with StdDevBands the SD multipliers pass both earlier checks, while
                // the QR multipliers are hidden here.
                if (bandType != WSTamaBandTypeVWAPD.Quarter_Range)
                    if (pd.Name == "MultiplierQR1" || pd.Name == "MultiplierQR2" || pd.Name == "MultiplierQR3")
                    {
                        pdc.Add(new PropertyDescriptorExtended(pd, o => value, null, new Attribute[] { new BrowsableAttribute(false) }));
                        continue;
                    }
                // Properties that no rule matches are passed through unchanged.
                pdc.Add(pd);
            }
            return pdc;
        }
    }
}
