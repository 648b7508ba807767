/*
 * Multi-value converter that copies a selection flag onto a GalleryItem while the binding is
 * evaluated and returns the flag unchanged; a shared Default instance is provided. It also
 * declares a bool SyncState attached property, default false, set and read through null-checked
 * accessors.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Fluent;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor;

using static RENVETIX.ElsaTia.Common.StringExtensions;
using System.Windows.Controls;

public class GalleryItemStateSync : IMultiValueConverter
{
    public static readonly DependencyProperty SyncStateProperty =
        DependencyProperty.RegisterAttached(
            NlsNeutral("SyncState"),
            typeof(bool),
            typeof(GalleryItemStateSync),
            new PropertyMetadata(false));

    public static bool GetSyncState(GalleryItem obj)
    {
        Contract.RequiresNotNull(obj, nameof(obj));
        return (bool)obj.GetValue(SyncStateProperty);
    }

    public static void SetSyncState(GalleryItem obj, bool value)
    {
        Contract.RequiresNotNull(obj, nameof(obj));
        obj.SetValue(SyncStateProperty, value);
    }

    public static readonly GalleryItemStateSync Default = new GalleryItemStateSync();

    /// <summary>
    /// Expects exactly two values, a bool then a GalleryItem. A wrong count or a non-bool first
    /// value yields false, and a non-GalleryItem second value returns the bool without touching any
    /// item.
    /// </summary>
    object IMultiValueConverter.Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values == null || values.Length != 2)
        {
            return false;
        }

        if (values[0] is not bool)
        {
            return false;
        }

        bool selected = (bool)values[0];
        if (values[1] is not GalleryItem item)
        {
            return selected;
        }

        item.IsSelected = selected;

        return selected;
    }

    object[] IMultiValueConverter.ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
