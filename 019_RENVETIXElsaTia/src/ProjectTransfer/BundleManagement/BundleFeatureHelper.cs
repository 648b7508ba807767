/*
 * Holds the choice of project bundle export format. ExportFormatFeature starts at NewVersion when
 * the application version reaches the major and minor of the highest development bundle
 * specification, and at LegacyVersion otherwise. Update can then switch it by name, and
 * UseLegacyFormat is read from it. BundleFeatureHelper reports a legacy flag that is fixed at
 * false and does not read any ExportFormatFeature.
 */
using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.BundleManagement
{
    public class BundleFeatureHelper
    {
        #region Interface

        public static void Initialize()
        {
        }

        /// <summary>
        /// Constant false, independent of any ExportFormatFeature instance or its Format.
        /// </summary>
        public static bool UseLegacyFormatForExport
        {
            get
            {
                return false;
            }
        }

        
        #endregion
    }

    #region Supported Features

    internal class ExportFormatFeature
    {
        public enum ExportFormat
        {
            NewVersion,
            LegacyVersion
        }

        #region Properties and Enums

        public ExportFormat Format
        {
            get;
            set;
        }

        public bool UseLegacyFormat
        {
            get
            {
                return Format == ExportFormat.LegacyVersion;
            }
        }

        public string FeatureName => "Project Bundle Export Format";

        public string ReadableValue => Format.ToString();

        #endregion

        #region Interface

        /// <summary>
        /// Only the exact, case-sensitive names change Format. Null, non-string, empty or other
        /// text such as "legacyversion" leaves it as it was.
        /// </summary>
        internal void Update(object newValue)
        {
            var valueStr = newValue as string;
            if (String.IsNullOrEmpty(valueStr)) return;
            switch(valueStr)
            {
                case "NewVersion": Format = ExportFormat.NewVersion; break;
                case "LegacyVersion": Format = ExportFormat.LegacyVersion; break;
                default: break;
            }
        }

        #endregion

        #region Initialization

        public ExportFormatFeature()
        {
            Format = ApplicationInformation.Version >= new Version(RENVETIXProjectBundleSpecification.HighestDevelopmentVersion.Major, RENVETIXProjectBundleSpecification.HighestDevelopmentVersion.Minor) ? ExportFormat.NewVersion : ExportFormat.LegacyVersion;
        }

        #endregion

        /// <summary>
        /// The names NewVersion and LegacyVersion, in declaration order, are exactly the strings
        /// Update accepts.
        /// </summary>
        internal static string[] ReadableValues => Enum.GetNames(typeof(ExportFormat));
    }
    #endregion


}
