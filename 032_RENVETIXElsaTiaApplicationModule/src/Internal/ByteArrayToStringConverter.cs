/*
 * Turns a byte array into a display string of space-separated two-digit uppercase hex values
 * inside "#[" and " ]", and turns any other value into null.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal;

/// <summary>
/// We have to describe what we do with an array of bytes in case someone displays one.
/// </summary>
public class ByteArrayToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var byteArray = value as byte[];
        if (byteArray == null)
            return null;

        // An empty array yields "#[ ]" rather than "#[ ]" built by the loop, which would give the
        // same text.
        if (byteArray.Length == 0)
            return "#[ ]".NlsNeutral();

        var builder = new StringBuilder();
        builder.Append("#[".NlsNeutral());
        for (var idx = 0; idx < byteArray.Length; idx++)
        {
            // Indices 0 to 100 are written, so at most 101 bytes appear before " ..."; for example
            // {1, 171, 255} gives "#[ 01 AB FF ]".
            if (idx > 100)
            {
                builder.Append(" ...".NlsNeutral());
                break;
            }

            builder.AppendFormat(" {0:X2}".NlsNeutral(), (int)byteArray[idx]);
        }
        builder.Append(" ]".NlsNeutral());
        return builder.ToString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
