/*
 * Wraps one license lease and exposes its status, user, license and pool details, and project-size
 * checks. The instance listens to the current lease's PropertyChanged and to the license manager's
 * LeaseUpdatedEvent. Every lease change or replacement recomputes NextTimer and raises
 * PropertyChanged with a null name. OnTimerTicked, called from outside, only refreshes once
 * NextTimer is reached. The three Validate methods share LimitsExceeded, which counts entities
 * only in restricted mode, and BuildFailTerm, which lists each exceeded limit. Dispose detaches
 * the manager subscription and the lease.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core.Licensing;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing
{
    using ValidationResult = RENVETIX.ElsaTia.Model.Core.Licensing.ValidationResult;

    internal sealed class LicenseInfo : ILicenseInformation
    {
        /// <summary>
        /// default(DateTime) is DateTime.MinValue; ExpirationDate returns this when there is no
        /// lease.
        /// </summary>
        private static readonly DateTime Never = default(DateTime);

        /// <summary>
        /// Far-future marker: NextTimer starts here, and GetNextInterestingDateTime returns it when
        /// no candidate date lies ahead, so OnTimerTicked stays idle until the year 3000.
        /// </summary>
        private static readonly DateTime NoInterestingDate = new DateTime(3000, 1, 1);

        private readonly LicenseService LicenseService;

        /// <summary>
        /// The moment at or after which OnTimerTicked next recalculates and notifies.
        /// </summary>
        private DateTime NextTimer = NoInterestingDate;

        private Lease _Lease;

        /// <summary>
        /// Size limits that apply only in restricted mode; exceeding any single one makes every
        /// Validate method fail.
        /// </summary>
        private const int MaxDocuments = 10;

        private const int MaxTags = 25;

        private const int MaxMemos = 2;

        private const int MaxQuotations = 50;

        private const int MaxNetworkViews = 2;

        private RENVETIX.ElsaTia.Common.Licensing.LicenseManager LicenseManager => LicenseService.LicenseManager;

        public Lease Lease
        {
            get
            {
                return _Lease;
            }
            // Moves the PropertyChanged subscription from the old lease to the new one, so only
            // the current lease triggers refreshes. The equality check prevents a second
            // subscription and redundant notifications when the same lease is assigned again.
            // Assigning null, as Dispose does, unsubscribes and resets NextTimer to the far-future
            // marker.
            set
            {
                if (_Lease != value)
                {
                    if (_Lease != null)
                    {
                        _Lease.PropertyChanged -= OnLeasePropertyChanged;
                    }

                    _Lease = value;
                    if (_Lease != null)
                    {
                        _Lease.PropertyChanged += OnLeasePropertyChanged;
                    }

                    RecalculateTimerEvents();
                    OnPropertyChanged(nameof(Lease));
                    // A null property name tells listeners that all properties may have changed,
                    // because every derived value reads the lease.
                    OnPropertyChanged(null);
                }
            }
        }

        /// <summary>
        /// Returns the instance as its interface; callers get a live object that follows later
        /// lease updates until disposed.
        /// </summary>
        public static ILicenseInformation FromLease(LicenseService service, Lease lease)
        {
            Contract.RequiresNotNull(service, nameof(service));
            Contract.RequiresNotNull(lease, nameof(lease));
            return new LicenseInfo(service, lease);
        }

        private LicenseInfo(LicenseService service, Lease lease)
        {
            Contract.RequiresNotNull(service, nameof(service));
            Contract.RequiresNotNull(lease, nameof(lease));

            LicenseService = service;
            // Assigned through the property so the lease subscription and NextTimer are set up;
            // nobody is listening to PropertyChanged yet.
            Lease = lease;

            // The manager keeps a reference to this instance through this handler until Dispose
            // removes it.
            LicenseManager.LeaseUpdatedEvent += OnLeaseUpdated;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            LicenseManager.LeaseUpdatedEvent -= OnLeaseUpdated;
            Lease = null;
        }

        #region ILicenseInformation

        public bool IsTrialLicense => Lease?.License?.LicenseClass == LicenseClass.Trial;

        public DateTime ExpirationDate => Lease?.ExpirationAt ?? Never;

        /// <summary>
        /// Combines HasPassed on ExpirationAt with the negation of HasPassed on UnusableAt; a
        /// missing lease passes null to both.
        /// </summary>
        public bool IsInGracePeriod => (Lease?.ExpirationAt).HasPassed() && !(Lease?.UnusableAt).HasPassed();

        /// <summary>
        /// TimeSpan.Days keeps only whole days, so an UnusableAt 2 days 20 hours from now gives 2;
        /// the result then goes through AtLeast(0).
        /// </summary>
        public int DaysUntilDeactivation => !(Lease?.UnusableAt).IsNever()
            ? Lease.UnusableAt.Subtract(DateTime.UtcNow).Days.AtLeast(0)
            : int.MaxValue;

        public bool IsInRestrictedMode => (Lease?.UnusableAt).HasPassed();

        public string LicenseInformation
        {
            get
            {
                // Checked before the trial branch, so an expired trial shows the expired text
                // rather than its remaining days.
                if (IsInGracePeriod || IsInRestrictedMode)
                {
                    return UiStrings.LicenseInfo__License_Expired.UiString();
                }

                if (Lease?.License == null)
                {
                    return UiStrings.Global__No_License.UiString();
                }

                if (Lease.License.LicenseClass == LicenseClass.Trial)
                {
                    // A negative count gives the plain trial text, 1 uses the singular text, and
                    // any other value, including 0, is formatted into the plural text.
                    var days = Lease.License.RemainingTrialDays;
                    if (days < 0)
                    {
                        return UiStrings.Global__ATLASti_Trial_License.UiString();
                    }

                    if (days == 1)
                    {
                        return global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseInfo__ElsaTia_Trial_License_〳Hyphen〵_1_Remaining_Trial_Day.UiString();
                    }

                    return string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseInfo__ElsaTia_Trial_License_〳Hyphen〵_〳0〵_Remaining_Trial_Days, days).UiString();
                }

                // For non-trial classes the license type picks the text; any unlisted type falls
                // back to the no-license text.
                switch (Lease.License.LicenseType)
                {
                    case LicenseType.Commercial:
                        return global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseInfo__ElsaTia_Commercial_License.UiString();
                    case LicenseType.Educational:
                        return global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseInfo__ElsaTia_Educational_License.UiString();
                    case LicenseType.Student:
                        return global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseInfo__ElsaTia_Student_License.UiString();
                    case LicenseType.Government:
                        return global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseInfo__ElsaTia_Government_License.UiString();
                    case LicenseType.Campus:
                        return global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseInfo__ElsaTia_Campus_License.UiString();
                    case LicenseType.Trial:
                        return UiStrings.Global__ATLASti_Trial_License.UiString();
                    case LicenseType.Training:
                        return global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseInfo__ElsaTia_Training_License.UiString();
                    case LicenseType.Beta:
                        return global::RENVETIX.ElsaTia.I18N.UiStrings.LicenseInfo__ElsaTia_Beta_License.UiString();
                    default:
                        return UiStrings.Global__No_License.UiString();
                }
            }
        }

        public string UserName => Lease?.Requester?.DisplayName;

        /// <summary>
        /// Identifiers go through ParseGuid, so a missing or malformed id yields Guid.Empty instead
        /// of throwing.
        /// </summary>
        public Guid UserId => ParseGuid(Lease?.Requester?.Id);

        public string UserPicture => Lease?.Requester?.Picture;

        public string UserEmail => Lease?.Requester?.Email;

        public string UserDisplayId => Lease?.Requester?.DisplayId;

        public string LicenseName => Lease?.License?.DisplayName;

        public Guid LicenseId => ParseGuid(Lease?.License?.Id);

        public string LicenseDisplayId => Lease?.License?.DisplayId;

        public string LicensePoolName => Lease?.LicensePool?.DisplayName;

        public Guid LicensePoolId => ParseGuid(Lease?.LicensePool?.Id);

        public string LicensePoolDisplayId => Lease?.LicensePool?.DisplayId;

        /// <summary>
        /// The three Validate methods differ only in the header and footer text passed to
        /// BuildFailTerm.
        /// </summary>
        public ValidationResult ValidateSave(Project project)
        {
            Contract.RequiresNotNull(project, nameof(project));

            if (!LimitsExceeded(project))
            {
                return ValidationResult.Success();
            }

            var header = UiStrings.LicenseInfo__The_unlicensed_version_does_not_save_projects_exceeding_a.UiString();
            var footer = UiStrings.Global__To_enable_saving_this_project〳Comma〵_remove_all_entities_exceeding.UiString();

            return ValidationResult.Fail(BuildFailTerm(project, header, footer));
        }

        public ValidationResult ValidateOpenProject(Project project)
        {
            Contract.RequiresNotNull(project, nameof(project));

            if (!LimitsExceeded(project))
            {
                return ValidationResult.Success();
            }

            var header = UiStrings.LicenseInfo__This_project_cannot_be_saved_or_exported_because_it.UiString();
            var footer = UiStrings.LicenseInfo__To_enable_saving_and_exporting_for_this_project〳Comma〵_remove.UiString();

            return ValidationResult.Fail(BuildFailTerm(project, header, footer));
        }

        public ValidationResult ValidateTransferBundleExport(Project project)
        {
            Contract.RequiresNotNull(project, nameof(project));

            if (!LimitsExceeded(project))
            {
                return ValidationResult.Success();
            }

            var header = UiStrings.LicenseInfo__The_unlicensed_version_does_not_export_projects_exceeding_a.UiString();
            var footer = UiStrings.Global__To_enable_saving_this_project〳Comma〵_remove_all_entities_exceeding.UiString();

            return ValidationResult.Fail(BuildFailTerm(project, header, footer));
        }

        public string DiagnosticString => GetDiagnosticString();

        /// <summary>
        /// Cheap check meant for frequent calls; NextTimer then moves to the next future lease
        /// date, or to the far-future marker.
        /// </summary>
        public void OnTimerTicked()
        {
            var now = DateTime.UtcNow;
            if (NextTimer <= now)
            {
                RecalculateTimerEvents();
                OnPropertyChanged(null);
            }
        }

        #endregion

        /// <summary>
        /// Outside restricted mode nothing is counted. The || chain stops at the first exceeded
        /// limit, and quotations, which are enumerated through the query context, are counted last.
        /// </summary>
        private bool LimitsExceeded(Project project)
        {
            if (!IsInRestrictedMode)
            {
                return false;
            }

            return
                project.Documents.Count > MaxDocuments ||
                project.Tags.Count > MaxTags ||
                project.Memos.Count > MaxMemos ||
                project.NetworkViews.Count > MaxNetworkViews ||
                GetQuotations(project).Count() > MaxQuotations;
        }

        private IEnumerable<Quotation> GetQuotations(Project project)
        {
            return ((IQueryContext<Quotation>)project).AllQueryElements;
        }

        /// <summary>
        /// Writes the header, a blank line, one line per exceeded limit, another blank line and the
        /// footer. Each limit line is formatted with the actual count as {0} and the maximum as
        /// {1}; a project with 12 documents and 3 memos gets lines with 12 and 10 and with 3 and 2.
        /// </summary>
        private UiString BuildFailTerm(Project project, UiString header, UiString footer)
        {
            var result = string.Empty.UiString();
            using (var sw = new StringWriter())
            {
                sw.WriteLine(header);
                sw.WriteLine(string.Empty);
                if (project.Documents.Count > MaxDocuments)
                {
                    sw.WriteLine(UiStrings.LicenseInfo__Documents〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_documents〳Period〵.UiString(), project.Documents.Count, MaxDocuments);
                }

                if (project.Tags.Count > MaxTags)
                {
                    sw.WriteLine(UiStrings.LicenseInfo__Codes〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_codes〳Period〵.UiString(), project.Tags.Count, MaxTags);
                }

                // Enumerates the quotations once here and reuses the count for both the test and
                // the message.
                var quotationCount = GetQuotations(project).Count();
                if (quotationCount > MaxQuotations)
                {
                    sw.WriteLine(UiStrings.LicenseInfo__Quotations〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_quotations〳Period〵.UiString(), quotationCount, MaxQuotations);
                }

                if (project.Memos.Count > MaxMemos)
                {
                    sw.WriteLine(UiStrings.LicenseInfo__Memos〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_memos〳Period〵.UiString(), project.Memos.Count, MaxMemos);
                }

                if (project.NetworkViews.Count > MaxNetworkViews)
                {
                    sw.WriteLine(UiStrings.LicenseInfo__Networks〳Colon〵_〳1〵_〳EnDash〵_project_contains_〳0〵_networks〳Period〵.UiString(), project.NetworkViews.Count, MaxNetworkViews);
                }

                sw.WriteLine();
                sw.WriteLine(footer);

                result = sw.ToString().UiString();
            }

            return result;
        }

        private string GetDiagnosticString()
        {
            return LicenseDiagnostics.GetDiagnosticString(LicenseManager);
        }

        /// <summary>
        /// Stupid Guid.ParseOrEmpty, does not throw if value is null, empty or wrongly formatted.
        /// </summary>
        private static Guid ParseGuid(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return Guid.Empty;
            }

            // TryParse sets the result to Guid.Empty when parsing fails, so the return value can
            // be ignored.
            Guid.TryParse(value, out var result);

            return result;
        }

        private void RecalculateTimerEvents()
        {
            // Every lease date that can change a derived property is a candidate; a missing lease
            // or license contributes nulls, which are skipped.
            NextTimer = GetNextInterestingDateTime(
                Lease?.ExpirationAt,
                Lease?.RenewAt,
                Lease?.UnusableAt,
                Lease?.WarningAt,
                Lease?.License?.ExpirationDate);
        }

        /// <summary>
        /// Returns the earliest date strictly after one minute ago and before the year 3000.
        /// Looking back 60 seconds means a date that has just passed is picked again: if
        /// ExpirationAt passed 10 seconds ago, NextTimer stays at it, so the following ticks
        /// refresh again until it is over a minute old.
        /// </summary>
        private static DateTime GetNextInterestingDateTime(params DateTime?[] dates)
        {
            var now = DateTime.UtcNow.Subtract(TimeSpan.FromSeconds(60));
            var next = NoInterestingDate;
            if (dates != null)
            {
                for (int i = 0; i < dates.Length; ++i)
                {
                    if (dates[i].HasValue)
                    {
                        var date = dates[i].Value;
                        if (now < date && date < next)
                        {
                            next = date;
                        }
                    }
                }
            }

            return next;
        }

        private void OnLeasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any lease property may move a relevant date, so the timer is recomputed before
            // listeners are told.
            RecalculateTimerEvents();
            OnPropertyChanged(null);
        }

        private void OnLeaseUpdated(object sender, LeaseUpdatedNotification e)
        {
            // Goes through the setter, which swaps subscriptions, recomputes NextTimer and
            // notifies; the diagnostics copy is updated to the same lease.
            Lease = e.NewLease;
            LicenseDiagnostics.ActiveLease = e.NewLease;
        }
    }
}
