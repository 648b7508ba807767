/*
 * Turns a hierarchy level into a left margin for indenting rows; it works one way only, and the
 * shared Default instance uses a 13-unit indent.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Lists;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

public class HierarchicalIndentConverter : IValueConverter
{
    public static readonly HierarchicalIndentConverter Default = new ();

    public HierarchicalIndentConverter()
    {
        this.Indent = 13.0;
    }

    public double Indent { get; set; }

    public double MarginLeft { get; set; }

    public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
    {
        try
        {
            var v = System.Convert.ToDouble( value );
            // The left margin is MarginLeft plus Indent per level, so with MarginLeft 4 and level
            // 2 this gives 4 + 13 × 2 = 30.
            return new Thickness( this.MarginLeft + this.Indent * v, 0.0, 0.0, 0.0 );
        }
        catch( FormatException )
        {
        }
        catch( InvalidCastException )
        {
        }
        catch( OverflowException )
        {
        }

        // Values that cannot become a double give a zero margin instead of an exception.
        return new Thickness( 0.0 );
    }

    public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
    {
        throw new NotSupportedException();
    }
}
