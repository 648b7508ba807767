using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

/// <summary>
/// The medium, its content or the path given to <see cref="RepairLinkedDocumentSourceAction"/> do
/// not allow a repair.
/// </summary>
public class RepairLinkedDocumentSourceInvalidParametersError : ValidationError
{
    public override UiString DefaultErrorText => UiStrings.RepairLinkedDocumentSourceInvalidParametersError__Invalid_parameters.UiString();
}

/// <summary>
/// The chosen file cannot take the medium's content; the user may choose another file.
/// </summary>
public abstract class RepairLinkedDocumentSourceTargetError : ValidationError
{
    /// <summary>
    /// The path of the file chosen.
    /// </summary>
    public string Path { get; }

    protected RepairLinkedDocumentSourceTargetError(string path)
    {
        Path = path;
    }
}

/// <summary>
/// The chosen file does not exist.
/// </summary>
public class RepairLinkedDocumentSourceTargetAbsentError : RepairLinkedDocumentSourceTargetError
{
    public RepairLinkedDocumentSourceTargetAbsentError(string path) : base(path)
    {
    }

    public override UiString DefaultErrorText => UiStringExtensions.UiString(String.Format(UiStrings.RepairLinkedDocumentSourceTargetAbsentError__File_does_not_exist〳Colon〵〳Newline〵〳0〵, Path));
}

/// <summary>
/// The chosen file holds other content than the medium had (size or hash differ).
/// </summary>
public class RepairLinkedDocumentSourceTargetMismatchError : RepairLinkedDocumentSourceTargetError
{
    public RepairLinkedDocumentSourceTargetMismatchError(string path) : base(path)
    {
    }

    public override UiString DefaultErrorText => UiStrings.RepairLinkedDocumentSourceTargetMismatchError__File_does_not_match_the_expected_file〳Period〵.UiString();
}
