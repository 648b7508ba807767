/*
 * Multi-binding converter that turns a popped-out area's width and its ContentArea side into a
 * negative margin. The margin lets the area extend over the neighbouring content on the side away
 * from its dock edge. Any unexpected input gives a zero Thickness rather than an error.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal class AuxiliaryContentAreaPoppedOutMarginConverter : IMultiValueConverter
{
    public static readonly AuxiliaryContentAreaPoppedOutMarginConverter Default = new AuxiliaryContentAreaPoppedOutMarginConverter();

    public object Convert(
        object[] values,
        Type targetType,
        object parameter,
        CultureInfo culture)
    {
        // Exactly two values are expected: the width first, then the ContentArea.
        if (values == null || values.Length != 2)
            return new Thickness();
        try
        {
            // Width values that can't be converted to a double are caught below and give a zero
            // margin.
            double width = System.Convert.ToDouble(values[0]);
            object margin;
            switch (values[1])
            {
                case ContentArea contentArea:
                    // Example: width 200 on the left gives Thickness(0,0,-200,0); any other
                    // ContentArea value gives Thickness(-200,0,0,0).
                    if (contentArea.Equals(ContentArea.Left))
                    {
                        margin = new Thickness(0, 0, -width, 0);
                        break;
                    }
                    margin = new Thickness(-width, 0, 0, 0);
                    break;
                // A second value that is not a ContentArea, such as an unset binding value, also
                // gives a zero margin.
                default:
                    return new Thickness();
            }

            return margin;
        }
        catch (FormatException)
        {
            return new Thickness();
        }
        catch (InvalidCastException)
        {
            return new Thickness();
        }
        catch (OverflowException)
        {
            return new Thickness();
        }
    }

    public object[] ConvertBack(
        object value,
        Type[] targetTypes,
        object parameter,
        CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
