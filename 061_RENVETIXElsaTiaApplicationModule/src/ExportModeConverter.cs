/*
 * Turns an ExportModes value into its localized display label for WPF bindings; anything that is
 * not an ExportModes value, or a mode with no case below, yields an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport;

namespace RENVETIX.ElsaTia.ApplicationModules.SPSSExport;

public class ExportModeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        var result = string.Empty;
        if (value is ExportModes mode) 
            switch (mode) 
            {
                case ExportModes.Editor: result = (string)UiStrings.ExportModeConverter__Editor.UiString(); break;
                case ExportModes.File: result = (string)UiStrings.Global__File.UiString(); break;
                case ExportModes.FileAndRun: result = (string)UiStrings.ExportModeConverter__File_and_Run.UiString(); break;
            }
        return result;
    }

    /// <summary>
    /// Binding back throws, so this converter only works in one-way bindings.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
