/*
 * Builds the window title from a project name and a work-copy descriptor. When the first value is
 * not a string, the title is just the application name.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Internals
{
    public class ProjectToWindowTitleConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string applicationName = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti.UiString();
            string title = applicationName;

            // values[1] is read only inside this branch, so a binding that supplies a project name
            // must also supply a second value. For example, project "Study" gives "Study – "
            // followed by the application name, unless the copy is a Recovery copy.
            if (values[0] is string projectName)
            {
                title = $"{projectName} – {applicationName}";

                if (values[1] is WorkCopyInfo workCopyInfo && workCopyInfo.WorkCopyType == WorkCopyType.Recovery)
                {
                    title = String.Format(UiStrings.ProjectToWindowTitleConverter__〳0〵_〳ParenOpen〵Recovered_from_Auto_Backup〳ParenClose〵_〳EnDash〵_〳1〵, projectName, applicationName);
                }
            }

            return title.UiString();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
