/*
 * Builds the desktop account and licensing links, each ending in a fixed action key whose prefix
 * depends on the licensing backend stage. Every property is recomputed on each read, so a stage
 * change shows up in the next link built.
 */
using System.Diagnostics.CodeAnalysis;

using RENVETIX.ElsaTia.Common.Licensing;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    public static class LicenseUrls
    {
        public static string CreateAccount => $"https://link.vendor.example/?{StagingPrefix}desktop.create-account";

        public static string PurchaseLicense => $"https://link.vendor.example/?{StagingPrefix}desktop.purchase-license";

        public static string RegisterTrial => $"https://link.vendor.example/?{StagingPrefix}desktop.register-trial";

        public static string AccessAccount => $"https://link.vendor.example/?{StagingPrefix}desktop.access-account";

        public static string ManageLicenses => $"https://link.vendor.example/?{StagingPrefix}desktop.manage-licenses";

        public static string RedeemLicenseKey => $"https://link.vendor.example/?{StagingPrefix}desktop.redeem-license-key";

        /// <summary>
        /// Joins the two links with a semicolon into one string: the purchase link, a semicolon,
        /// then the trial link, each carrying the same stage prefix.
        /// </summary>
        public static string PurchaseLicenseAndRegisterTrial => $"{PurchaseLicense};{RegisterTrial}";

        private static string StagingPrefix
        {
            get
            {
                // A null current stage falls back to the default; Staging, for example, turns the
                // action into staging.desktop.create-account, and any other stage adds nothing.
                switch (LicenseService.CurrentLicensingStage ?? LicenseService.DefaultLicensingStage)
                {
                    case BackendStage.Staging:
                        return "staging.".NlsNeutral();
                    case BackendStage.Testing:
                        return "testing.".NlsNeutral();
                    default:
                        return string.Empty;
                }
            }
        }
    }
}
