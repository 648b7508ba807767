/*
 * Binding converter that as-casts the bound entity to Quotation, so a null or non-quotation value
 * reaches the target as null; ConvertBack throws, so it only serves one-way bindings.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.Preview;

/// <summary>
///     Convert an entity to a quotation
/// </summary>
public class EntityToQuotationConverter : IValueConverter
{
    #region IValueConverter Members

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value as Quotation;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();

    #endregion
}
