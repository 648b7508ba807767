/*
 * Base for actions that work on the compact PDF model of one medium. The medium is reached through
 * the media accessor. ExistingAttachment finds the model's attachment by PDFDocumentRule's
 * descriptor. AttachModel serializes the current Document into that attachment within a work unit.
 * Whether an existing attachment is overwritten depends on the flag chosen by the subclass.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.LookupTable;
using CompactPdfDocument = RENVETIX.ElsaTia.Common.Pdf.Model.CompactPdfDocument;
using Medium = RENVETIX.ElsaTia.Model.CoreModel.Medium;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;

public abstract class PDFDocumentModelAction : ProjectBusinessAction<CompactPdfDocument, NoExecuteParameters>
{
  protected MediaModel.MediaAccessor MediaAccessor { get; }

  protected Medium Medium => MediaAccessor.Medium;

  protected bool AlwaysOverwriteExisting { get; }

  protected Model.PDF.CompactPdfDocumentWithLocations
    Document { get; set; }

  protected PDFDocumentModelAction(MediaModel.MediaAccessor mediaAccessor, Core.ProjectSession session,
    bool alwaysOverwriteExisting = false)
    : base(session)
  {
    // Medium is derived from the accessor, so a null accessor is rejected at construction.
    mediaAccessor.RequiresNotNull("mediaAccessor");

    MediaAccessor = mediaAccessor;
    AlwaysOverwriteExisting = alwaysOverwriteExisting;
  }

  protected MediaModel.MediaContentAttachment ExistingAttachment()
  {
    return Medium.ExistingAttachment(PDFDocumentRule.AttachmentDescriptor);
  }

  protected void AttachModel(Core.WorkUnit workUnit)
  {
    // Document is serialized only when the migrate action invokes the callback. It must therefore
    // be set before AttachModel runs.
    var migrateTask = new MediaContent.MigrateAttachmentAction(Session, MediaAccessor,
      PDFDocumentRule.AttachmentDescriptor, stream => LookupTableSerializer.Serialize((CompactPdfDocument)Document, stream),
      AlwaysOverwriteExisting);
    migrateTask.Execute(workUnit);
  }
}
