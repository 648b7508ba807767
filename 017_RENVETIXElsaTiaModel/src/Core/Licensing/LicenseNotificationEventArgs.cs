/*
 * Carries a lease notification and its license manager to event handlers, plus a callback that
 * turns the notification into a Lease. A handler calls ProcessNotification with its own
 * user-interface object, and the callback receives that object with the stored notification and
 * reports cancellation through the out flag.
 */
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using System;

namespace RENVETIX.ElsaTia.Model.Core.Licensing
{
    public class LicenseNotificationEventArgs : EventArgs
    {
        public delegate Lease ProcessNotificationDelegate(object licensingUserInterface, LeaseUserNotification notification, out bool canceled);

        private ProcessNotificationDelegate ProcessNotificationFunction;

        public LicenseManager LicenseManager { get; }

        public LeaseUserNotification Notification { get; }

        public LicenseNotificationEventArgs(LicenseManager licenseManager, LeaseUserNotification notification, ProcessNotificationDelegate processNotificationFunction)
        {
            LicenseManager = licenseManager;
            Notification = notification;
            ProcessNotificationFunction = processNotificationFunction;
        }

        public Lease ProcessNotification(object licensingUserInterface, out bool canceled)
        {
            return ProcessNotificationFunction(licensingUserInterface, Notification, out canceled);
        }
    }
}
