/*
 * Chooses the memo icon key from one bound bool in values[0], returning the _Commented variant
 * when it is true. Convert delegates to the static GetImageName, so the mapping can also be called
 * directly.
 */
using System;

using System.Windows;
using System.Windows.Data;

using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class MemoIconConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return GetImageName(values);
        }

        public static string GetImageName(object[] values)
        {
            // A null or empty array, or a first value that is not a bool, yields the plain memo
            // key instead of failing, so unresolved bindings still get an icon.
            if (values == null || values.Length < 1)
            {
                return StringExtensions.NlsNeutral("UI/Entities/Memo");
            }

            bool memoCommented;

            if (values[0] is bool)
            {
                memoCommented = (bool)values[0];
            }
            else
            {
                return StringExtensions.NlsNeutral("UI/Entities/Memo");
            }

            //Memo
            //Memo_Commented

            if (!memoCommented)
            {
                return StringExtensions.NlsNeutral("UI/Entities/Memo");
            }
            return StringExtensions.NlsNeutral("UI/Entities/Memo_Commented");
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

}
