/*
 * Defines two kinds of issue. Absent content is solved by a replacement read accessor or can be
 * force-accepted without one. Content that should be linked is solved by registering a folder
 * path. Both set PreferLinked, which the base class's ContentShouldAssignedLinked reports.
 */
namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive
{
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import;
    using System.Collections.Generic;
    using System.Linq;

    public class TransferBundleContentContentAbsentIssue : TransferBundleContentValidatonIssue
    {
        public int DocumentNumber { get; }

        public string DocumentName { get; }

        public MediaUsageType MediaUsageType { get; }

        /// <summary>
        /// Set through the IsAccepted setter, so accepting this issue never marks it as solved.
        /// </summary>
        private bool ForceAccept;

        public override bool IsAccepted {
            get => IsSolved || ForceAccept;
            set => ForceAccept = value;
        }

        #region Public members

        #region Constructor

        public TransferBundleContentContentAbsentIssue(MediaAccessor brokenMediaAccessor, ContentIdentifier contentIdentifier, MediaUsageType mediaUsageType, IEnumerable<KeyValuePair<int, string>> documentDescriptions)
             : base(brokenMediaAccessor, contentIdentifier)
        {
            // Only the first description is used. For an empty sequence the pair is (0, null) and
            // IsDefault is true, so DocumentNumber, DocumentName and MediaUsageType all keep their
            // defaults.
            var pair = documentDescriptions.FirstOrDefault();

            if (pair.IsDefault())
                return;

            DocumentNumber  = pair.Key;
            DocumentName    = pair.Value;
            MediaUsageType  = mediaUsageType;
        }

        #endregion Constructor
        #region Methods

        /// <summary>
        /// Example: number 3 with name "Report" gives "D 3: Report"; without a document name the
        /// medium name is used.
        /// </summary>
        public override string ContentLabel
            => DocumentName != null ? "D {0}: {1}".NlsNeutral().FormatString(DocumentNumber, DocumentName) : base.ContentLabel;

        /// <summary>
        /// base.Accept sets IsAccepted, which here writes ForceAccept; the content is then
        /// preferred to be linked.
        /// </summary>
        public override void Accept() {
            base.Accept();
            PreferLinked = true;
        }

        #endregion Methods

        #endregion Public members

        #region Internal members

        internal void AcceptReplacementContent(IContentReadAccess readAccessor, bool preferContentToBeAssignedLinkedOnMigration = true)
        {
            ReplacementReadAccessor = readAccessor;
            // Example: passing false gives false even for a linked location; passing true gives
            // true only when the read accessor's location type is Linked.
            PreferLinked = preferContentToBeAssignedLinkedOnMigration && readAccessor.Handle.LocationType == MediaContentLocationType.Linked;
            IsSolved = true;
        }

        #endregion Internal members
    }

    public class TransferBundleContentShouldBeLinkedIssue : TransferBundleContentValidatonIssue
    {
        public string DesiredLinkedFolderPath { get; private set; }

        #region Constructor

        public TransferBundleContentShouldBeLinkedIssue(MediaAccessor originalBundleMediaAccessor, ContentIdentifier contentIdentifier)
            : base(originalBundleMediaAccessor, contentIdentifier)
        { }

        #endregion Constructor
        #region Methods

        public void RegisterLinkedFolderPath(string desiredLinkedFolderPath)
        {
            DesiredLinkedFolderPath = desiredLinkedFolderPath;
            // A null or empty path leaves the issue unsolved and clears the preference for
            // linking.
            IsSolved = !string.IsNullOrEmpty(DesiredLinkedFolderPath);
            PreferLinked = IsSolved;
        }

        #endregion Methods
    }
}
