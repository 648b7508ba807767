/*
 * Checks that a transcript can be imported onto a multimedia document. The inputs are a media
 * accessor for the transcript file, the target document and its time markers. All three must be
 * non-null when constructed. The rule check requires the document's medium type to be exactly
 * Multimedia, which is stricter than a "kind of multimedia" test.
 */
using CoreModel = RENVETIX.ElsaTia.Model.CoreModel;
using Core = RENVETIX.ElsaTia.Model.Core;
using MediaModel = RENVETIX.ElsaTia.Model.MediaModel;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

public partial class ImportTranscriptAction : ProjectBusinessAction<CoreModel.Document, NoExecuteParameters>
{
  protected override sealed TransactionRequirementEnum TransactionRequirement =>
    TransactionRequirementEnum.Requires;

  private readonly CoreModel.Document MultimediaDocument;
  private readonly IReadOnlyCollection<Timemarker> Timemarkers;
  private readonly MediaModel.MediaAccessor TranscriptAccessor;
  
  protected ImportTranscriptAction(Core.ProjectSession session, MediaModel.MediaAccessor transcriptAccessor,
    CoreModel.Document multimediaDocument, Timemarker[] timemarkers) : base(session)
  {
    // Null checks run before any field is stored, so a failed construction leaves no partial
    // state.
    transcriptAccessor.RequiresNotNull();
    multimediaDocument.RequiresNotNull();
    timemarkers.RequiresNotNull();
    MultimediaDocument = multimediaDocument;
    Timemarkers = timemarkers;
    TranscriptAccessor = transcriptAccessor;
  }

  protected override void InternalCheckRules()
  {
    base.InternalCheckRules();

    // The medium is dereferenced without a check, so the document must have a medium.
    if (MultimediaDocument.Medium.MediaType != MediaModel.MediaContentType.Multimedia)
    {
      var mediaType = MultimediaDocument.Medium.MediaType;
      
      ValidationErrors.Add(new InvalidMultimediaMediumError());
    }
  }
}
