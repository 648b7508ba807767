/*
 * Builds the main window title from a multi-binding that supplies a project name and a license
 * object, and appends a suffix that reflects the license state. A missing value, or a value of
 * another type, becomes null. A null license keeps the plain application-name suffix.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core.Licensing;

namespace RENVETIX.ElsaTia.Internals
{
    public class ProjectNameToWindowTitleConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            string projectName = null;
            if (values != null && values.Length >= 1)
            {
                projectName = values[0] as string;
            }

            ILicenseInformation license = null;
            if (values != null && values.Length >= 2)
            {
                license = values[1] as ILicenseInformation;
            }

            // Restricted mode wins over grace period, and grace period wins over trial. Only the
            // first flag that matches chooses the suffix; a license with none of these flags keeps
            // the default.
            RENVETIX.ElsaTia.Common.UiString suffix = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__ATLASti.UiString();
            if (license != null)
            {
                if (license.IsInRestrictedMode)
                {
                    suffix = UiStrings.ProjectNameToWindowTitleConverter__ElsaTia_〳Hyphen〵_Unlicensed.UiString();
                }
                else if (license.IsInGracePeriod)
                {
                    suffix = string.Format(UiStrings.ProjectNameToWindowTitleConverter__ElsaTia_〳BracketOpen〵expired_〳EnDash〵_renew_license_within_the_next_〳0〵, license.DaysUntilDeactivation).UiString();
                }
                else if (license.IsTrialLicense)
                {
                    suffix = UiStrings.ProjectNameToWindowTitleConverter__ElsaTia_〳EnDash〵_Trial_Version.UiString();
                }
            }

            // With a restricted license and no project, the title is the suffix alone. In every
            // other case a null project name formats as empty, so the title is " - " followed by
            // the suffix.
            if (license != null && license.IsInRestrictedMode && projectName == null)
            {
                return suffix;
            }
            return String.Format("{0} - {1}", projectName, suffix).UiString();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
