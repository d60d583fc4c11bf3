/*
 * Builds the property list that a property grid shows for a VWAP3 indicator, hiding settings that
 * do not apply to its current session type and band type. Session fields are checked first, then a
 * broad band list for the None band type, then the standard-deviation multipliers, then the
 * quarter-range multipliers. The first matching rule hides the property and skips the rest. Hidden
 * properties stay in the list, marked not browsable, and every other property is passed through
 * unchanged.
 */
namespace NinjaTrader.NinjaScript.Indicators
{
    public class VWAP3TypeConverter : NinjaTrader.NinjaScript.IndicatorBaseConverter
	{
		/// <summary>
		/// Returning true makes type-descriptor consumers such as a property grid call
		/// GetProperties below for this object.
		/// </summary>
		public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, System.Attribute[] attributes)
		{
			// Takes the base converter's descriptors when it supports them, otherwise plain
			// reflection; the cast that follows throws if the value is not a VWAP3.
			System.ComponentModel.PropertyDescriptorCollection propertyDescriptorCollection = base.GetPropertiesSupported(context) ? base.GetProperties(context, value, attributes) : System.ComponentModel.TypeDescriptor.GetProperties(value, attributes);
			VWAP3 indicator = (VWAP3) value;

			// Both selections are read once, so the filter reflects the indicator's values at the
			// moment of the call.
			WSTamaSessionTypeVWAPD sessionType = indicator.SessionType;
			WSTamaBandTypeVWAPD bandType = indicator.BandType;

			System.ComponentModel.PropertyDescriptorCollection propertyDescriptorCollectionFiltered = new System.ComponentModel.PropertyDescriptorCollection(null);

			foreach (System.ComponentModel.PropertyDescriptor propertyDescriptor in propertyDescriptorCollection)
			{
				if (sessionType != WSTamaSessionTypeVWAPD.Custom_Session)
				{
					if (propertyDescriptor.Name == "CustomTZSelector" || propertyDescriptor.Name == "S_CustomSessionStart" || propertyDescriptor.Name == "S_CustomSessionEnd")
					{
						// The descriptor is wrapped with BrowsableAttribute(false) instead of
						// being dropped, so the grid hides it but it remains in the returned
						// collection.
						propertyDescriptorCollectionFiltered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(propertyDescriptor, o => value, null, new System.Attribute[] { 
								new System.ComponentModel.BrowsableAttribute(false)
						}));

						continue;
					}
				}

				// With no bands, this list already covers both multiplier sets, so the later
				// multiplier checks never see them.
				if(bandType == WSTamaBandTypeVWAPD.None)
                    if (
						propertyDescriptor.Name == "MultiplierSD1" ||
						propertyDescriptor.Name == "MultiplierSD2" ||
						propertyDescriptor.Name == "MultiplierSD3" ||
						propertyDescriptor.Name == "MultiplierQR1" ||
						propertyDescriptor.Name == "MultiplierQR2" ||
						propertyDescriptor.Name == "MultiplierQR3" ||
						propertyDescriptor.Name == "InnerBandBrush" ||
						propertyDescriptor.Name == "MiddleBandBrush" ||
						propertyDescriptor.Name == "OuterBandBrush" ||
						propertyDescriptor.Name == "Plot1Style" ||
						propertyDescriptor.Name == "Dash1Style" ||
						propertyDescriptor.Name == "Plot1Width" ||
						propertyDescriptor.Name == "InnerAreaOpacity" ||
						propertyDescriptor.Name == "MiddleAreaOpacity" ||
						propertyDescriptor.Name == "OuterAreaOpacity"
						)
                    {
						propertyDescriptorCollectionFiltered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(propertyDescriptor, o => value, null, new System.Attribute[] { 
										new System.ComponentModel.BrowsableAttribute(false) }));

						continue;
					}

				// Example: with Quarter_Range selected, the SD multipliers are hidden here, while
				// the QR multipliers fall through to be kept.
				if (bandType != WSTamaBandTypeVWAPD.Standard_Deviation)
					if(
						propertyDescriptor.Name == "MultiplierSD1" ||
						propertyDescriptor.Name == "MultiplierSD2" ||
						propertyDescriptor.Name == "MultiplierSD3"
						)
					{

						propertyDescriptorCollectionFiltered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(propertyDescriptor, o => value, null, new System.Attribute[] { 
										new System.ComponentModel.BrowsableAttribute(false) }));

						continue;
					}

				if (bandType != WSTamaBandTypeVWAPD.Quarter_Range)
					if (
						propertyDescriptor.Name == "MultiplierQR1" ||
						propertyDescriptor.Name == "MultiplierQR2" ||
						propertyDescriptor.Name == "MultiplierQR3"
						)
					{
						propertyDescriptorCollectionFiltered.Add(new NinjaTrader.Gui.PropertyDescriptorExtended(propertyDescriptor, o => value, null, new System.Attribute[] {
										new System.ComponentModel.BrowsableAttribute(false) }));

						continue;
					}

				// Reached only when no rule above matched, so the property stays visible.
				propertyDescriptorCollectionFiltered.Add(propertyDescriptor);
			}

			return propertyDescriptorCollectionFiltered;
		}
	}
}
