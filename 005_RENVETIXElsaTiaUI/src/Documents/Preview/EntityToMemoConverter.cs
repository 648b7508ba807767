/*
 * Binding converter that yields the bound value as a Memo, or null when it is null or not a Memo;
 * binding back throws.
 */
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;

namespace RENVETIX.ElsaTia.UI.Documents.Preview;

public class EntityToMemoConverter : IValueConverter
{
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value as Memo;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();

    #endregion
}
