/*
 * Wraps an absent-content issue from a transfer bundle import for display, reading most values
 * straight from the issue each time they are asked for.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    using global::RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import;
    using RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive;

    public class MissingContentEntryViewModel
    {
        public TransferBundleContentContentAbsentIssue ContentAbsentIssue { get; }

        public bool IsSolved => ContentAbsentIssue.IsSolved;

        /// <summary>
        /// Falls back to a neutral "n/a" text when the issue carries no label.
        /// </summary>
        public string ContentLabel => ContentAbsentIssue.ContentLabel ?? StringExtensions.NlsNeutral("n/a");

        public string ContentDescription { get; }

        public int DocumentNumber => ContentAbsentIssue.DocumentNumber;

        public string DocumentName => ContentAbsentIssue.DocumentName;

        public MediaUsageType MediaUsageType => ContentAbsentIssue.MediaUsageType;

        public string DocumentSize => Diagnostics.SystemInformation.SystemReport.FormatBytesToHumanReadable(ContentAbsentIssue.ContentIdentifier.Size);

        public MissingContentEntryViewModel(TransferBundleContentContentAbsentIssue contentAbsentIssue)
        {
            ContentAbsentIssue = contentAbsentIssue;
            var humanReadableSize = Diagnostics.SystemInformation.SystemReport.FormatBytesToHumanReadable(contentAbsentIssue.ContentIdentifier.Size);
            // Computed once here, so the description keeps the label and size the issue had at
            // construction. It reads as the label followed by the formatted size in parentheses.
            ContentDescription = string.Format(StringExtensions.NlsNeutral("{0} ({1})"), ContentLabel, humanReadableSize);
        }
    }
}
