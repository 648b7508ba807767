/*
 * Builds tooltip text from a bound collection. It keeps the Entity items, takes their names, sorts
 * them and puts one name on each line. It produces at most 20 lines. When there are more names,
 * the 20th line instead uses the converter parameter as a format string, filled with the count of
 * names left out. Converting back is not supported.
 */
using System.Collections;

using System.Globalization;

using System.Text;

using System.Windows.Data;

using RENVETIX.ElsaTia.Model.CoreModel;

using RENVETIX.ElsaTia.Common;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Converters;

public class ItemsToTipTextConverter : IValueConverter
{
    public static readonly ItemsToTipTextConverter Default = new();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var entities = (value as IEnumerable)?.OfType<Entity>().ExceptNulls().Select(e => e.Name).ToList();

        // A value that is not a collection gives null, and so does one with no entities, so no
        // tooltip text is produced.
        if (entities is null)
        {
            return null;
        }

        if (entities.Count == 0)
        {
            return null;
        }

        entities.Sort();

        var stringBuilder = new StringBuilder();

        const int MAXITEMS_TOSHOW = 20;

        for (var index = 0; index < entities.Count; index++)
        {
            if (index > 0)
            {
                stringBuilder.AppendLine();
            }

            // On the 20th line, exactly 20 names means the last name is shown. With more, the line
            // sums up the rest: for example, 25 names give 19 listed names and a format argument
            // of 25 - 20 + 1 = 6.
            if (index == MAXITEMS_TOSHOW - 1)
            {
                if (index == entities.Count - 1)
                {
                    stringBuilder.Append(entities[index]);
                    break;
                }

                // A missing or non-string parameter becomes an empty format, so no summary text is
                // appended.
                var remainingItemsString = string.Format(parameter as string ?? string.Empty, entities.Count - MAXITEMS_TOSHOW + 1);

                if (remainingItemsString.Length > 0)
                {
                    stringBuilder.Append(remainingItemsString);
                }

                break;
            }

            stringBuilder.Append(entities[index]);
        }

        return stringBuilder.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
