/*
 * Bundles what adding a transcript needs: the base document-adding parameters plus the multimedia
 * document it belongs to. Callers may also set optional pairs of integer timestamps.
 */
using System;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;

public class AddTranscriptParameters : Adding.AddDocumentsParameters
{
  public CoreModel.Document MultimediaDocument { get; }

  public AddTranscriptParameters(Core.ProjectSession session,
    Core.WorkUnit workUnit, CoreModel.Document multimediaDocument, LinkedMediaSupportRule linkingRule = null
  ) : base(session, workUnit, linkingRule)
  {
    MultimediaDocument = multimediaDocument;
  }

  public Tuple<int, int>[] Timestamps { get; set; }
}
