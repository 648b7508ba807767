/*
 * Lets TypeDescriptor-based code turn strings into UiString values and back. ConvertFrom maps null
 * to UiString.Null and a string through UiString's string conversion. Any other source goes to the
 * base TypeConverter, which throws NotSupportedException for it. ConvertTo returns the Value of a
 * UiString when the target is string.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Internal;

#region UiStringProvider
internal sealed class UiStringTypeConverter : TypeConverter
{
    public override object ConvertFrom(
        ITypeDescriptorContext? context,
        CultureInfo? culture,
        object? value)
    {
        if (value is null)
        {
            return UiString.Null;
        }

        if (value is string s)
        {
            return (UiString)s;
        }

        return base.ConvertFrom(context, culture, value);
    }

    public override bool CanConvertFrom(ITypeDescriptorContext? context, Type sourceType)
    {
        if (sourceType == typeof(string))
        {
            return true;
        }

        return base.CanConvertFrom(context, sourceType);
    }
    
    public override object ConvertTo(
        ITypeDescriptorContext? context,
        CultureInfo? culture,
        object? value,
        Type destinationType)
    {
        if (destinationType == typeof(string) && value is UiString uiString)
        {
            return uiString.Value;
        }

        return base.ConvertTo(context, culture, value, destinationType);
    }

    /// <summary>
    /// Reports true for every string target, although ConvertTo handles only UiString values
    /// itself; other values reach the base ConvertTo, which turns them into a string with ToString.
    /// </summary>
    public override bool CanConvertTo(ITypeDescriptorContext? context, Type? destinationType)
    {
        if (destinationType == typeof(string))
        {
            return true;
        }

        return base.CanConvertTo(context, destinationType);
    }
}
#endregion //UiStringProvider

    /// <summary>
    /// Marker attribute with no members, allowed once per parameter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false)]
    internal sealed class ValidatedNotNullAttribute : Attribute;
