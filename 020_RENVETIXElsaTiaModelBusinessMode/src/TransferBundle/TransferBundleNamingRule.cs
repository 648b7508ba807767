/*
 * Names and filters for transfer bundle files: the extensions accepted when opening bundles of
 * each version, the extension used when exporting, and the localized file dialog texts built from
 * them.
 */
using RENVETIX.ElsaTia.Model.Services;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.TransferBundle
{
    public class TransferBundleNamingRule : BusinessRule
    {
        public const string VersionIndependentFileExtension = ".elsatia";
        public const string Version23FileExtension = ".atlproj23";
        public const string Version22FileExtension = ".atlproj22";
        public const string Version9FileExtension = ".atlproj9";
        public const string Version2FileExtension = ".atlproj";
        public const string Version1FileExtension = ".atlpac";

        /// <summary>
        /// Same value as VersionIndependentFileExtension, so exports use the version-independent
        /// extension.
        /// </summary>
        public const string ExportFileExtension = ".elsatia";

        /// <summary>
        /// This order sets the order of the patterns in OpenFileDialogExtensionList.
        /// </summary>
        public static string[] OpenFileExtensions { get; } = new string[]
        {
            VersionIndependentFileExtension,
            Version23FileExtension,
            Version22FileExtension,
            Version9FileExtension,
            Version2FileExtension,
            Version1FileExtension
        };

        public static string BundleName { get => UiStrings.TransferBundleNamingRule__ElsaTia_Project_Bundle.UiString(); }

        /// <summary>
        /// Joins the open extensions with ";" and no leading separator, e.g.
        /// "*.elsatia;*.atlproj23;...;*.atlpac"; an empty list gives an empty string.
        /// </summary>
        public static string OpenFileDialogExtensionList { get => OpenFileExtensions.Aggregate(string.Empty, (seed, ext) => $"{seed}{(seed == string.Empty ? string.Empty : ";")}" + $"*{ext}"); }

        /// <summary>
        /// Built once at type initialization in the form Name (patterns)|patterns; this field and
        /// the ones below keep the BundleName text current at that moment, while the BundleName
        /// property is read again on each access.
        /// </summary>
        public static string OpenFileDialogFilterEntry = string.Format("{0} ({1})|{1}".NlsNeutral(), BundleName, OpenFileDialogExtensionList);

        /// <summary>
        /// Gives Name (*.elsatia)|*.elsatia.
        /// </summary>
        public static string SaveFileDialogFilterEntry = string.Format("{0} (*{1})|*{1}".NlsNeutral(), BundleName, ExportFileExtension);

        public static string OpenFileDialogTitle = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.TransferBundleNamingRule__Import〳Colon〵_〳0〵, BundleName);

        public static string SaveFileDialogTitle = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.TransferBundleNamingRule__Export〳Colon〵_〳0〵, BundleName);
    }
}
