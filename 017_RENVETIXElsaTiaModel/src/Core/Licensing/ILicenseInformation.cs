using System;
using System.ComponentModel;

using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Core.Licensing
{
    /// <summary>
    /// License state and the user, license and pool identities, with change notification;
    /// disposable.
    /// </summary>
    public interface ILicenseInformation : INotifyPropertyChanged, IDisposable
    {
        bool IsTrialLicense { get; }
        DateTime ExpirationDate { get; }
        bool IsInGracePeriod { get; }
        int DaysUntilDeactivation { get; }
        bool IsInRestrictedMode { get; }
        string LicenseInformation { get; }

        string UserName { get; }
        Guid UserId { get; }
        string UserPicture { get; }
        string UserEmail { get; }
        string UserDisplayId { get; }

        string LicenseName { get; }
        Guid LicenseId { get; }
        string LicenseDisplayId { get; }

        string LicensePoolName { get; }
        Guid LicensePoolId { get; }
        string LicensePoolDisplayId { get; }

        /// <summary>
        /// License checks for saving, opening and exporting a transfer bundle of the given project.
        /// </summary>
        ValidationResult ValidateSave(Project project);
        ValidationResult ValidateOpenProject(Project project);
        ValidationResult ValidateTransferBundleExport(Project project);

        string DiagnosticString { get; }

        /// <summary>
        /// in case you missed a notification since you need this to see if you are in grace period,
        /// you can fall back on this.  The time in which the lease expires might be unknown, which is why it is null
        /// </summary>
        Lease Lease { get; }

        /// <summary>
        /// Called periodically so that time-dependent state such as the grace period can be
        /// re-evaluated.
        /// </summary>
        void OnTimerTicked();
    }
}
