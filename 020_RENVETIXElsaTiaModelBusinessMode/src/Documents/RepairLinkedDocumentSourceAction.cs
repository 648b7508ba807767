using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

// One project also builds 051's global namespace PartialMD5, which would hide the Common class.
using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

/// <summary>
/// Points a medium whose linked file can no longer be found at another file that holds the same
/// content (same size and content hash as recorded for the medium).
/// </summary>
public class RepairLinkedDocumentSourceAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
    private long TargetSize;
    private byte[] TargetHash;

    public RepairLinkedDocumentSourceAction(ProjectSession session, Document document, string fileName)
        : this(session, document?.Medium, fileName)
    {
    }

    public RepairLinkedDocumentSourceAction(ProjectSession session, Medium medium, string fileName)
        : base(session)
    {
        Medium = medium;
        FileName = fileName;
    }

    /// <summary>
    /// Gets the medium whose link is repaired.
    /// </summary>
    public Medium Medium { get; }

    /// <summary>
    /// Gets the path of the file the medium is linked to.
    /// </summary>
    public string FileName { get; }

    protected override sealed TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    /// <summary>
    /// True when the medium's content is a linked file that cannot be read.
    /// </summary>
    public static bool IsMediumForRepair(Medium medium, ProjectSession session)
    {
        var handle = medium?.CurrentContentHandle;
        if (handle == null || session == null || handle.LocationType != MediaContentLocationType.Linked)
            return false;
        return !new MediaAccessor(session, medium).GetMainAccess().ContentExists();
    }

    /// <summary>
    /// True when the document's medium is a linked file that cannot be read.
    /// </summary>
    public static bool IsCandidateForRepair(Document document, ProjectSession session)
    {
        return document != null && IsMediumForRepair(document.Medium, session);
    }

    protected override void InternalCheckRules()
    {
        base.InternalCheckRules();
        var handle = Medium?.CurrentContentHandle;
        if (handle == null || handle.LocationType != MediaContentLocationType.Linked || string.IsNullOrEmpty(FileName))
        {
            ValidationErrors.Add(new RepairLinkedDocumentSourceInvalidParametersError());
            return;
        }
        var file = new FileInfo(FileName);
        if (!file.Exists)
        {
            ValidationErrors.Add(new RepairLinkedDocumentSourceTargetAbsentError(FileName));
            return;
        }
        TargetSize = file.Length;
        TargetHash = PartialMD5.ComputeHash(file);
        // A medium without a recorded content identifier takes any existing file.
        if (handle.HasValidContentIdentifier() && !handle.DescribesSameContentAs(TargetSize, TargetHash))
        {
            ValidationErrors.Add(new RepairLinkedDocumentSourceTargetMismatchError(FileName));
        }
    }

    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        Medium.CurrentContentHandle = new MediaContentHandle(new FileInfo(FileName), TargetSize, TargetHash);
        return true;
    }
}

/// <summary>
/// The medium is not linked to a file, or no file was given.
/// </summary>
public class RepairLinkedDocumentSourceInvalidParametersError : ValidationError
{
    public override UiString DefaultErrorText => UiStrings.RepairLinkedDocumentSourceInvalidParametersError__Invalid_parameters.UiString();
}

/// <summary>
/// The chosen file can't replace the medium's link; the caller may let the user choose again.
/// </summary>
public abstract class RepairLinkedDocumentSourceTargetError : ValidationError
{
    protected RepairLinkedDocumentSourceTargetError(string fileName)
    {
        FileName = fileName;
    }

    public string FileName { get; }
}

/// <summary>
/// The chosen file does not exist.
/// </summary>
public class RepairLinkedDocumentSourceTargetAbsentError : RepairLinkedDocumentSourceTargetError
{
    public RepairLinkedDocumentSourceTargetAbsentError(string fileName) : base(fileName)
    {
    }

    public override UiString DefaultErrorText => string.Format(UiStrings.RepairLinkedDocumentSourceTargetAbsentError__File_does_not_exist〳Colon〵〳Newline〵〳0〵, FileName).UiString();
}

/// <summary>
/// The chosen file holds other content than the medium had.
/// </summary>
public class RepairLinkedDocumentSourceTargetMismatchError : RepairLinkedDocumentSourceTargetError
{
    public RepairLinkedDocumentSourceTargetMismatchError(string fileName) : base(fileName)
    {
    }

    public override UiString DefaultErrorText => UiStrings.RepairLinkedDocumentSourceTargetMismatchError__File_does_not_match_the_expected_file〳Period〵.UiString();
}
