/*
 * Declares the user-facing callbacks a licensing flow relies on: signing in by password or by PKCE
 * code flow, choosing a license pool, requesting an offline lease, and showing notices for
 * expiring, expired, missing or confirmed licenses. Every member takes the LicenseManager as its
 * first argument, and the notice methods also receive a title, a message and the JoinPoolResponse.
 */
namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing
{
    using System;
    using System.Collections.Generic;
    using Common;
    using Common.Licensing;
    using Common.Licensing.Model;

    public interface ILicensingUserInterface
    {
        bool SignInResourceOwnerPasswordFlow(LicenseManager licenseManager);

        Uri SignInCodeFlowPkce(LicenseManager licenseManager, Uri authenticationUri);

        void ShowSignInFailed(LicenseManager licenseManager);

        LicensePool SelectLicensPool(LicenseManager licenseManager, IList<LicensePool> licensePools);

        Lease RequestOfflineLease(LicenseManager licenseManager);

        void ShowLicenseExpiring(
            LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse);

        void ShowLicenseExpiredGrace(
            LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse);

        void ShowLicenseExpiredFinal(
            LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse);

        /// <summary>
        /// responseCode is nullable, so a missing license can be shown even when no lease response
        /// code exists.
        /// </summary>
        void ShowNoLicense(
            LicenseManager licenseManager,
            UiString title,
            UiString message,
            LeaseResponseCode? responseCode,
            JoinPoolResponse joinPoolResponse);

        void ShowThankYou(LicenseManager licenseManager);
    }
}
