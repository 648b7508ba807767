using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

/// <summary>
/// Points the linked content of a medium whose file went missing at another file: the file must
/// exist and, where the medium knows its content's size and hash, hold the same content.
/// </summary>
public class RepairLinkedDocumentSourceAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
    /// <summary>
    /// The medium whose link is repaired.
    /// </summary>
    public Medium Medium { get; }

    /// <summary>
    /// The file the medium is linked to after the repair.
    /// </summary>
    public string Path { get; }

    public RepairLinkedDocumentSourceAction(ProjectSession session, Medium medium, string path) : base(session)
    {
        Medium = medium;
        Path = path;
    }

    /// <summary>
    /// Repairs the medium of the document (or other source).
    /// </summary>
    public RepairLinkedDocumentSourceAction(ProjectSession session, Source source, string path) : this(session, source?.Medium, path)
    {
    }

    protected override sealed TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    /// <summary>
    /// True when the medium's content is linked and its file is missing or declared missing.
    /// </summary>
    public static bool IsMediumForRepair(Medium medium, ProjectSession session)
    {
        var handle = medium?.CurrentContentHandle;
        if (handle == null || session == null || handle.LocationType != MediaContentLocationType.Linked)
        {
            return false;
        }

        var contentAccess = session.GetContentReadAccess(handle);
        return contentAccess == null || contentAccess.ContentIsDeclaredAsMissing() || !contentAccess.ContentExists();
    }

    /// <summary>
    /// True for a document whose linked content can be repaired (see <see cref="IsMediumForRepair"/>).
    /// </summary>
    public static bool IsCandidateForRepair(Document document, ProjectSession session)
    {
        return document != null && IsMediumForRepair(document.Medium, session);
    }

    protected override void InternalCheckRules()
    {
        base.InternalCheckRules();

        var handle = Medium?.CurrentContentHandle;
        if (handle == null || handle.LocationType != MediaContentLocationType.Linked || string.IsNullOrWhiteSpace(Path))
        {
            ValidationErrors.Add(new RepairLinkedDocumentSourceInvalidParametersError());
            return;
        }

        var file = new FileInfo(Path);
        if (!file.Exists)
        {
            ValidationErrors.Add(new RepairLinkedDocumentSourceTargetAbsentError(Path));
            return;
        }

        // Without a known size and hash the content cannot be compared, so any existing file is
        // taken.
        if (handle.HasValidContentIdentifier() && !handle.DescribesSameContentAs(new ContentIdentifier(file)))
        {
            ValidationErrors.Add(new RepairLinkedDocumentSourceTargetMismatchError(Path));
        }
    }

    /// <summary>
    /// Links the medium's content to the file (the rules are checked before, see
    /// <see cref="InternalCheckRules"/>).
    /// </summary>
    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        Medium.CurrentContentHandle.ContentLocation = new FileInfo(Path).FullName;
        return true;
    }
}
