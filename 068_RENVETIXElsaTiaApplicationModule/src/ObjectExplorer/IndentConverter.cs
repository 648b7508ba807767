/*
 * Turns a TreeViewItem into a left margin that grows with its nesting depth. Example: MarginLeft
 * 4, Indent 19 and depth 2 give a left margin of 4 + 19 × 2 = 42. A value that is not a
 * TreeViewItem gets zero thickness.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;

[ValueConversion(typeof(TreeViewItem), typeof(Thickness))]
public class IndentConverter : IValueConverter
{
    public double Indent { get; set; }

    public double MarginLeft { get; set; }

    public object Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        if (value is not TreeViewItem item)
            return new Thickness(0);

        // GetDepth counts TreeViewItem ancestors, so a top-level item gets MarginLeft alone.
        return new Thickness(MarginLeft + Indent * item.GetDepth(), 0, 0, 0);
    }

    public object ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotSupportedException();
    }
}
