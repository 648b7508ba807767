using System;
using RENVETIX.ElsaTia.Common.Licensing;

namespace RENVETIX.ElsaTia.Model.Core.Licensing
{
    /// <summary>
    /// This is the main licensing service object that takes care of refreshing the license, in case enough time has passed for that to be sensible, and provides access to the LicenseManager, and events for license notifications.
    /// </summary>
    public interface ILicenseService : IDisposable
    {
        /// <summary>
        /// Exposes the license manager and raises license notifications.
        /// </summary>
        LicenseManager LicenseManager { get; }

        event EventHandler<LicenseNotificationEventArgs> Notification;
    }
}
