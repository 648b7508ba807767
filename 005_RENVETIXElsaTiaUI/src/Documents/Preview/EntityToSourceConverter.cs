/*
 * Binding converter that hands a Source through unchanged and turns any other object, or null,
 * into null; ConvertBack throws NotImplementedException, so writing back through it fails.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.Preview;

/// <summary>
///     Convert an entity to a source
/// </summary>
public class EntityToSourceConverter : IValueConverter
{
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value as Source;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();

    #endregion
}
