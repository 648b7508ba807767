using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Time checks for licence and lease dates. A date that was never set (default) or that lies on
    /// the last day a <see cref="DateTime"/> can hold counts as "never": it never passes.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// True for an unset date (<see cref="DateTime.MinValue"/>) and for the last day that a
        /// <see cref="DateTime"/> can hold (<see cref="DateTime.MaxValue"/>).
        /// </summary>
        public static bool IsNever(this DateTime dateTime)
        {
            return dateTime == DateTime.MinValue || dateTime.Date == DateTime.MaxValue.Date;
        }

        /// <summary>
        /// A missing date counts as never.
        /// </summary>
        public static bool IsNever(this DateTime? dateTime)
        {
            return dateTime is not { } value || value.IsNever();
        }

        /// <summary>
        /// True when the date lies at or before now (UTC). A date that is never does not pass.
        /// </summary>
        public static bool HasPassed(this DateTime dateTime)
        {
            return dateTime.HasPassed(DateTime.UtcNow);
        }

        /// <summary>
        /// True when the date lies at or before <paramref name="utcNow"/>. A local date is compared in
        /// UTC; a date of unspecified kind is taken as UTC. A date that is never does not pass.
        /// </summary>
        public static bool HasPassed(this DateTime dateTime, DateTime utcNow)
        {
            if (dateTime.IsNever())
            {
                return false;
            }

            var utcDateTime = dateTime.Kind == DateTimeKind.Local ? dateTime.ToUniversalTime() : dateTime;
            var utcReference = utcNow.Kind == DateTimeKind.Local ? utcNow.ToUniversalTime() : utcNow;
            return utcDateTime <= utcReference;
        }

        /// <summary>
        /// A missing date never passes.
        /// </summary>
        public static bool HasPassed(this DateTime? dateTime)
        {
            return dateTime is { } value && value.HasPassed();
        }

        /// <summary>
        /// True for a date that was never set: its date part is that of <see cref="DateTime.MinValue"/>,
        /// also after a time-zone conversion has moved it by some hours.
        /// </summary>
        public static bool IsDefaultDateTime(this DateTime dateTime)
        {
            return dateTime.Date == DateTime.MinValue.Date;
        }

        /// <summary>
        /// The first day (at midnight) of the week that holds <paramref name="dateTime"/>, with the
        /// week start of the current culture.
        /// </summary>
        public static DateTime FirstDayOfWeek(this DateTime dateTime)
        {
            DayOfWeek firstDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            int daysSinceFirstDay = (7 + (dateTime.DayOfWeek - firstDay)) % 7;
            return dateTime.Date.AddDays(-daysSinceFirstDay);
        }

        /// <summary>
        /// The date in local time, written in the round-trip format ("o"), for log lines.
        /// </summary>
        public static string ToLocalTimeRoundTrip(this DateTime dateTime)
        {
            return dateTime.ToLocalTime().ToString("o", CultureInfo.InvariantCulture);
        }
    }
}
