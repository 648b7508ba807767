/*
 * Picks one entry from a sequence passed as the binding parameter, according to a boolean: index 0
 * for false, 1 for true and 2 for null. A missing entry, a parameter that isn't a sequence of
 * objects, or a value that is neither boolean nor null all produce null.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Converters;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

public class BooleanChoiceConverter : IValueConverter
{
    /// <summary>
    /// Shared instance; the converter keeps no state, so one object can serve every binding.
    /// </summary>
    public static readonly BooleanChoiceConverter Default = new BooleanChoiceConverter();

    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        if (parameter is not IEnumerable<object> choices)
        {
            return null;
        }

        if (value is bool boolValue)
        {
            if (boolValue)
            {
                return choices.Skip(1).FirstOrDefault();
            }
            else
            {
                return choices.FirstOrDefault();
            }
        }
        else if (value is null || value is bool?)
        {
            // A boxed bool? that holds a value arrives as a plain bool and takes the branch above,
            // so this branch is reached for null and picks the third entry.
            var nullableBool = (bool?)value;

            if (nullableBool == null)
            {
                return choices.Skip(2).FirstOrDefault();
            }
            else if (nullableBool == true)
            {
                return choices.Skip(1).FirstOrDefault();
            }
            else
            {
                return choices.FirstOrDefault();
            }
        }

        return null;
    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotSupportedException();
    }
}
