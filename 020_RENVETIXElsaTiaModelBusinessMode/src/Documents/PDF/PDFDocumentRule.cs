/*
 * Defines the descriptor, a fundamental category plus a fixed name, that identifies the PDF model
 * attachment. The loading, validating and attaching actions use it to find or write that
 * attachment.
 */
using RENVETIX.ElsaTia.Common;
using MediaContentAttachmentCategoy = RENVETIX.ElsaTia.Model.MediaModel.MediaContentAttachmentCategoy;
using MediaAttachmentDescriptor = RENVETIX.ElsaTia.Model.MediaModel.MediaAttachmentDescriptor;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;

public class PDFDocumentRule : BusinessRule
{
  public static readonly MediaContentAttachmentCategoy AttachmentCategory = MediaContentAttachmentCategoy.Fundamental;
  public static readonly string AttachmentName = "PLUT".NlsNeutral(); // For NLS Scanner

  /// <summary>
  /// Static initializers run in textual order, so the category and name must stay declared above
  /// this field. Otherwise the descriptor would be built from unset values.
  /// </summary>
  public static readonly MediaAttachmentDescriptor AttachmentDescriptor =
    new MediaAttachmentDescriptor(AttachmentCategory, AttachmentName);

  public PDFDocumentRule()
  {
  }
}
