/*
 * Turns the result of a lease request into a validity state plus a title and explanation text for
 * the user. One constructor handles the case where no lease exists for an identified user. The
 * other judges a lease by its unusable, expiration and warning dates and by the days left on a
 * trial. It also writes the resulting validity back onto the lease.
 */
using System;
using System.Globalization;
using RENVETIX.ElsaTia.Common.Licensing.I18N;
using RENVETIX.ElsaTia.Common.Licensing.Internal;

namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    public class LeaseUserNotification : EventArgs
    {
        /// <summary>
        /// The default check time is moved 60 seconds into the past.
        /// </summary>
        public const Double GraceSeconds = 60.0;
        private const Int32 RemainingTrialDaysWarnThreshold = 5;

        public LeaseResponseCode LeaseResponseCode { get; }
        public LeaseValidity LeaseValidity { get; }

        public String Title { get; }

        public String Explanation { get; }

        public LeaseRequirements LeaseRequirements { get; }

        /// <summary>
        /// Used when no lease could be obtained for an identified user. When several licence pools
        /// are available, the title and explanation stay empty so the caller can offer a choice
        /// instead.
        /// </summary>
        /// <param name="responseCode">The outcome of the lease request.</param>
        /// <param name="identityToken">The signed-in user, if known.</param>
        /// <param name="leaseRequirements">What the server asks of the user, if anything.</param>
        /// <param name="applicationVersion">The version a lease was asked for; the texts do not name it.</param>
        public LeaseUserNotification(LeaseResponseCode responseCode, IdentityToken identityToken, LeaseRequirements leaseRequirements, String applicationVersion = null)
        {
            LeaseResponseCode = responseCode;
            LeaseRequirements = leaseRequirements;

            // Matches only a non-null requirements object whose MultipleLicensePoolsAvailable is
            // true.
            if (leaseRequirements is {MultipleLicensePoolsAvailable: true})
            {
                Title = string.Empty;
                Explanation = string.Empty;
            }
            else
            {
                Title = UiStrings.LeaseUserNotification__NoLicenseFound;
                var userId = "?";

                // userId stays "?" unless the email is non-empty. If a DisplayId is also present,
                // it is added in parentheses after the email.
                if (identityToken is {Email.Length: > 0})
                {
                    userId = identityToken.Email;
                    if (!string.IsNullOrEmpty(identityToken.UserMetadata?.DisplayId))
                    {
                        userId += " (" + identityToken.UserMetadata?.DisplayId + ")";
                    }
                }
                Explanation = String.Format(UiStrings.LeaseUserNotification__NoLicenseFoundUserHint, userId);
            }

            // This constructor always reports NoLease.
            LeaseValidity = LeaseValidity.NoLease;
        }

        public LeaseUserNotification(LeaseResponseCode responseCode, Lease lease, LeaseRequirements leaseRequirements = null, String utcCheckDateString = null)
        {
            Title = string.Empty;
            Explanation = string.Empty;
            
            LeaseResponseCode = responseCode;
            LeaseRequirements = leaseRequirements;

            // With no lease, only an Offline response gets text. That text comes from
            // leaseRequirements, which must then be non-null.
            if (lease == null)
            {
                LeaseValidity = LeaseValidity.NoLease;

                if (LeaseResponseCode == LeaseResponseCode.Offline)
                {
                    Title = UiStrings.LeaseUserNotification__NoLicenseFound;
                    Explanation = leaseRequirements.DisplayMessage;
                }
                
                return;
            }

            // A date string passed in is parsed with the invariant culture and used as-is, without
            // the 60-second shift.
            var utcDate = utcCheckDateString == null ? DateTime.UtcNow.AddSeconds(-GraceSeconds) : Convert.ToDateTime(utcCheckDateString, CultureInfo.InvariantCulture);

            // Dates are shown in the user's current culture's short date format.
            var leaseExpirationDateUser = lease.ExpirationAt.ToString("d", CultureInfo.CurrentCulture);
            var leaseUnusableDateUser = lease.UnusableAt.ToString("d", CultureInfo.CurrentCulture);

            // The checks go from most to least severe: unusable, then expired but in the grace
            // period, then expiring soon. The first match returns.
            if (lease.UnusableAt.HasPassed(utcDate))
            {
                Title = UiStrings.LeaseUserNotification__LicenseExpired;
                Explanation = string.Format(UiStrings.LeaseUserNotification__YourLicenseExpiredOn, leaseExpirationDateUser) + Environment.NewLine + UiStrings.LeaseUserNotification__LicenseExpiredUserHint;
                LeaseValidity = LeaseValidity.Expired;
                lease.LeaseValidity = LeaseValidity.Expired;

                return;
            }

            if (lease.ExpirationAt.HasPassed(utcDate))
            {
                Title = UiStrings.LeaseUserNotification__LicenseExpired;
                Explanation = string.Format(UiStrings.LeaseUserNotification__YourLicenseExpiredOn, leaseExpirationDateUser) + Environment.NewLine + string.Format(UiStrings.LeaseUserNotification__GracePeriodUserHint, leaseUnusableDateUser);
                LeaseValidity = LeaseValidity.ExpiredButUsable;
                lease.LeaseValidity = LeaseValidity.ExpiredButUsable;

                return;
            }

            // For a non-trial or missing licence the value is Int32.MaxValue, so the trial test
            // never fires and the expiry wording wins.
            var remainingTrialDays = lease.License?.LicenseClass == LicenseClass.Trial ? lease.License?.RemainingTrialDays ?? Int32.MaxValue : Int32.MaxValue;

            if (lease.WarningAt.HasPassed(utcDate) || remainingTrialDays <= 5)
            {
                // TimeSpan.Days drops partial days. For example, 36 hours left gives 1, which
                // shows the "tomorrow" text.
                var expireIn = (Int32) (lease.ExpirationAt - utcDate).Days;

                Title = UiStrings.LeaseUserNotification__LicenseWillExpireSoon;
                // Reports whichever ends first, and a tie goes to the lease. For example, 10 days
                // of lease and 3 trial days give the trial text for 3 days.
                if (expireIn <= remainingTrialDays)
                {
                    if (expireIn > 1)
                        Explanation = String.Format(UiStrings.LeaseUserNotification__LicenseWillExpireInDays, expireIn, leaseExpirationDateUser);
                    else if (expireIn == 1)
                        Explanation = UiStrings.LeaseUserNotification__LicenseWillExpireTomorrow;
                    else
                        Explanation = UiStrings.LeaseUserNotification__LicenseWillExpireToday;
                }
                else
                {
                    if (remainingTrialDays > 1)
                        Explanation = String.Format(UiStrings.LeaseUserNotification__TrialLicenseWillExpireInDays, remainingTrialDays);
                    else if (remainingTrialDays == 1)
                        Explanation = UiStrings.LeaseUserNotification__TrialLicenseWillExpireTomorrow;
                    else
                        Explanation = UiStrings.LeaseUserNotification__TrialLicenseWillExpireToday;
                }

                LeaseValidity = LeaseValidity.WillExpireSoon;
                lease.LeaseValidity = LeaseValidity.WillExpireSoon;

                return;
            }

            // No date or trial condition matched.
            LeaseValidity = LeaseValidity.EverythingIsFine;
            lease.LeaseValidity = LeaseValidity.EverythingIsFine;
        }
    }
}
