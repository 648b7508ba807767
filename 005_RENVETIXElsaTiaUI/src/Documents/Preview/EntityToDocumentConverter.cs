/*
 * Binding converter that passes a value through only when it is a Document; any other value, null
 * included, becomes null, and converting back throws NotImplementedException.
 */
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;

namespace RENVETIX.ElsaTia.UI.Documents.Preview;

/// <summary>
///     Convert an entity to a document
/// </summary>
public class EntityToDocumentConverter : IValueConverter
{
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value as Document;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();

    #endregion
}
