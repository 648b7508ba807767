/*
 * Loads the compact PDF model stored as an attachment of a medium and caches it on that medium. On
 * a cache miss, InternalExecuteWorker opens the attachment's read stream and materializes the
 * model from it. A missing attachment or missing read access yields null. An attachment that was
 * read but gave no model throws. The static helpers let other code drop or preset the cached model
 * under the same key.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Pdf.LookupTable;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using CompactPdfDocument = RENVETIX.ElsaTia.Common.Pdf.Model.CompactPdfDocument;
using Medium = RENVETIX.ElsaTia.Model.CoreModel.Medium;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;

public class LoadPDFDocumentModelAction : PDFDocumentModelAction
{
  /// <summary>
  /// Passes false because loading never writes the attachment back.
  /// </summary>
  public LoadPDFDocumentModelAction(MediaModel.MediaAccessor mediaAccessor, Core.ProjectSession session) :
    base(mediaAccessor, session, false)
  {
  }


  protected override sealed TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Supports;

  protected override Model.PDF.CompactPdfDocumentWithLocations InternalExecute(
    BusinessActionExecuteParameters executeParameters)
  {
    // The worker runs only when the medium holds no entry under DocumentCacheKey. Otherwise the
    // cached model is returned without touching the attachment.
    return (Model.PDF.CompactPdfDocumentWithLocations)Medium.CacheGetOrCreateItem(
      DocumentCacheKey, _ => InternalExecuteWorker(executeParameters));
  }

  /// <summary>
  /// A private object instance, so no other code can collide with this cache entry.
  /// </summary>
  private static readonly object DocumentCacheKey = new object();

  public static void RemoveDocumentFromCache(Medium medium)
  {
    medium.CacheRemoveItem(DocumentCacheKey);
  }

  public static void CacheDocument(Medium medium, Model.PDF.CompactPdfDocumentWithLocations document)
  {
    // A null model is not stored, and any existing cache entry stays in place.
    if (document == default(Model.PDF.CompactPdfDocumentWithLocations))
      return;
    medium.CacheSetItem(DocumentCacheKey, document);
  }

  private Model.PDF.CompactPdfDocumentWithLocations InternalExecuteWorker(BusinessActionExecuteParameters executeParameters)
  {
    var streamRead = false;
    // The flag records whether the stream was actually opened. "as" turns a materialized object of
    // another type into null, which counts as a failed read.
    WithReadStreamOnExistingAttachmentDo(stream => { streamRead = true; return Document = LookupTableMaterializer.Materialize(stream, typeof(Model.PDF.CompactPdfDocumentWithLocations)) as
      Model.PDF.CompactPdfDocumentWithLocations; });

    if (Document != default(Model.PDF.CompactPdfDocumentWithLocations))
      return Document;

    // This separates a corrupt attachment, which throws, from one that was never read, which
    // returns null.
    if (streamRead && ExistingAttachment() != default(MediaModel.MediaContentAttachment))
      throw new System.ApplicationException(
        string.Format("Attachment is corrupt on {0}".NlsNeutral(), Medium)); // For NLS Scanner

    return Document;
  }

  private void WithReadStreamOnExistingAttachmentDo(System.Func<System.IO.Stream, CompactPdfDocument> action)
  {
    var attachment = ExistingAttachment();
    // Returns without invoking the action when there is no attachment or no read access, so
    // streamRead stays false.
    if (attachment == default(MediaModel.MediaContentAttachment))
      return;
    var access = Session.GetContentReadAccess(attachment.Handle);
    if (access == null)
      return;
    access.WithContentReadStreamDo(
      (System.Action<System.IO.Stream>)(str =>
      {
        action(str);
      }));
  }
}
