/*
 * Picks the icon key for a memo group from two bound flags, values[0] as the smart flag and
 * values[1] as the commented flag, and passes the chosen key through StringExtensions.NlsNeutral.
 * Convert forwards to the static GetImageName, so code outside a binding can reuse the same
 * mapping.
 */
using System;

using System.Windows;
using System.Windows.Data;

using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class MemoGroupIconConverter: IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return GetImageName(values);
        }

        public static string GetImageName(object[] values)
        {
            // A null array, fewer than two values, or either slot not holding a bool falls back to
            // the plain memo group key, so a binding that has not resolved yet still shows an
            // icon.
            if (values == null || values.Length < 2)
            {
                return StringExtensions.NlsNeutral("UI/Entities/MemoGroup");
            }

            bool smart, commented;

            if (values[0] is bool)
            {
                smart = (bool)values[0];
            }
            else
            {
                return StringExtensions.NlsNeutral("UI/Entities/MemoGroup");
            }

            if (values[1] is bool)
            {
                commented = (bool)values[1];
            }
            else
            {
                return StringExtensions.NlsNeutral("UI/Entities/MemoGroup");
            }

            //MemoGroup
            //MemoGroup_Commented

            //SmartMemoGroup
            //SmartMemoGroup_Commented

            if (smart)
            {
                // The two flags give four keys: smart and uncommented gives SmartMemoGroup, smart
                // and commented gives SmartMemoGroup_Commented, and the same pair without the
                // Smart prefix applies when smart is false.
                if (!commented)
                {
                    return StringExtensions.NlsNeutral("UI/Entities/SmartMemoGroup");
                }
                else
                {
                    return StringExtensions.NlsNeutral("UI/Entities/SmartMemoGroup_Commented");
                }
            }
            else
            {
                if (!commented)
                {
                    return StringExtensions.NlsNeutral("UI/Entities/MemoGroup");
                }
                else
                {
                    return StringExtensions.NlsNeutral("UI/Entities/MemoGroup_Commented");
                }

            }

        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
