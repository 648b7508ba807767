/*
 * Links a text document to a multimedia medium as a transcript. The link carries pairs of text and
 * multimedia locations. InternalCheckRules adds validation errors in two cases: the document is
 * null, is already a transcript, has no medium, or is not of Text type; or the medium is missing
 * or not a multimedia kind. InternalExecute then builds one TranscriptExtension and sets it on the
 * text document. It returns that same instance, and it runs only inside a transaction.
 */
using CoreModel = RENVETIX.ElsaTia.Model.CoreModel;
using Core = RENVETIX.ElsaTia.Model.Core;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using MediaContentType = RENVETIX.ElsaTia.Model.MediaModel.MediaContentType;
using QuotationLocation = RENVETIX.ElsaTia.Model.QuotationLocation;
using MediaModelExtensions = RENVETIX.ElsaTia.Model.MediaModel.MediaContentTypeExtension;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

public class CreateTranscriptAction : ProjectBusinessAction<CoreModel.TranscriptExtension, NoExecuteParameters>
{
  protected override sealed TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

  public CoreModel.Document TextDocument { get; }
  public CoreModel.Medium MultimediaMedium { get; }

  private readonly IReadOnlyCollection<KeyValuePair<QuotationLocation.TextLocation, QuotationLocation.MultimediaLocation>>
    Locations;

  public CreateTranscriptAction(Core.ProjectSession projectSession, CoreModel.Document textDocument,
    CoreModel.Medium multimediaMedium,
    IReadOnlyCollection<KeyValuePair<QuotationLocation.TextLocation, QuotationLocation.MultimediaLocation>> locations)
    : base(projectSession)
  {
    TextDocument = textDocument;
    MultimediaMedium = multimediaMedium;
    Locations = locations;
  }

  protected override void InternalCheckRules()
  {
    base.InternalCheckRules();

    if (!IsDocumentSupported(TextDocument))
      ValidationErrors.Add(new InvalidDocumentError(TextDocument));

    // A null medium becomes Undefined, so the check records a validation error instead of
    // throwing.
    if (!MediaModelExtensions.IsKindOfMultiMedia(MultimediaMedium?.MediaType ?? MediaContentType.Undefined))
      ValidationErrors.Add(new InvalidMultimediaMediumError());
  }

  protected override CoreModel.TranscriptExtension InternalExecute(BusinessActionExecuteParameters executeParameters)
  {
    var transcriptExtension =
      new CoreModel.TranscriptExtension(TextDocument, MultimediaMedium, Locations);

    // The returned extension is the one now set on the text document.
    TextDocument.TranscriptExtension = transcriptExtension;

    return transcriptExtension;
  }

  public static bool IsDocumentSupported(CoreModel.Document document)
  {
    // The null checks come first so the member accesses after them cannot throw. A document that
    // is already a transcript is refused.
    if (document == null || document.IsTranscript || document.Medium == null)
      return false;

    return IsSupportedDocumentType(document.Medium.MediaType);
  }

  public static bool IsSupportedDocumentType(MediaContentType mediaType)
  {
    // Text is the only accepted type, so any other MediaContentType gives false. New types must be
    // added to this array.
    return new MediaContentType[]
    {
      MediaModel.MediaContentType.Text,
    }.Contains(mediaType);
  }
}

/// <summary>
/// Raised when the medium is null or not a multimedia kind. It carries no further data.
/// </summary>
class InvalidMultimediaMediumError : ValidationError
{
  public override sealed UiString DefaultErrorText =>
    "The medium has not the type multimedia which is required for transcript creation.".NlsNeutral().UiString();
}

/// <summary>
/// Keeps the rejected document, which can be null.
/// </summary>
class InvalidDocumentError : ValidationError
{
  public CoreModel.Document TextDocument { get; }

  public InvalidDocumentError(CoreModel.Document textDocument)
  {
    TextDocument = textDocument;
  }

  public override sealed UiString DefaultErrorText =>
    "The given document is not supported for transcript creation.".NlsNeutral().UiString();
}
