/*
 * Turns the map provider currently in use into a checked state for a menu or toggle. It is true
 * only when the converter parameter names the same provider as the bound value, and the conversion
 * works in one direction only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GMap.NET.MapProviders;




namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS;

public class MapTypeToBooloanConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        bool isChecked = false;

        if (value is GMapProvider provider)
        {
            // A parameter that is not a string, or an unknown name, falls to default and yields
            // false.
            switch (parameter as string)
            {
                case "OSM": isChecked = provider == GMapProviders.OpenStreetMap; break;
                case "HERE.Hybrid": isChecked = provider == GMapProviders.HereHybridMap; break;
                case "HERE.Map": isChecked = provider == GMapProviders.HereMap; break;
                default:
                    isChecked = false;
                    break;
            }
        }

        return isChecked;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // One-way only: selecting a map type cannot be converted back into a provider.
        throw new NotSupportedException();
    }
}
