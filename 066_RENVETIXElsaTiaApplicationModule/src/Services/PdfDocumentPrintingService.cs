/*
 * Print service for PDF media. It reports excellent merit for PDF sources when the base finds
 * itself capable and reports unable for other media. The preview loads the document model and the
 * PDF content file, then combines them with layout, appearance, colors and annotation groups into
 * a PdfPrintDocumentBuilder for the base preview. Page layout passes printer media size, paper
 * size and orientation to the builder. Printing is sent through the base XPS path.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Printing;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Services;
using System.Printing;
using System.Windows;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Services
{
	class PdfDocumentPrintingService : DocumentPrintService
	{
		public PdfDocumentPrintingService(ProjectSession session)
			:base(session)
		{
		}

		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
			var merit = base.InternalQueryMerit(parameters);
			// If the base is not capable, its merit is returned unchanged; otherwise the media
			// type decides.
			if (merit.IsCapable)
			{
				if (parameters.Source.Medium.MediaType == MediaContentType.Pdf)
				{
					merit = new(ServiceMerit.MeritEnum.Excellent);
				}
				else
				{
					merit = new(ServiceMerit.MeritEnum.Unable);
				}
			}

			return merit;
		}

		protected override void OpenPreview(Parameters parameters)
		{
			// The base preview setup for the parameters runs before the builder is created and
			// passed to the builder overload.
			base.OpenPreview(parameters);

			LoadPDFDocumentModelAction action = new(new(parameters.Session, parameters.Source.Medium), parameters.Session);

			// The as-cast yields null when the action returns a different model type.
			CompactPdfDocumentWithLocations doc = action.Execute(WorkUnit.FromAmbientTransaction()) as CompactPdfDocumentWithLocations;

			IContentReadAccess readAccess = parameters.Session.GetContentReadAccess(parameters.Source.Medium);

			// The PDF is loaded from the file name supplied by the session's content read access
			// for the source medium.
			PdfPrintDocumentBuilder builder = new(PdfFactory.Current.LoadDocument(readAccess.GetContentFileName()),
				doc,
				parameters.LayoutParameters,
				this.Apperance,
				new UserColorManager(this.Session),
                parameters.AnnotationGroups,
                parameters.UiService);

			base.OpenPreview(builder);
		}

		public override void UpdatePageLayout(PrintDocumentBuilder builder, Printer printer, double marginRatio, int dpi)
		{
			// When the printer reports no media size name, ISO A4 is used.
			builder.UpdatePageLayout(printer.GetPageMediaSizeName() ?? PageMediaSizeName.ISOA4, printer.GetPaperSizeInDocumentUnits(),
				printer.GetPageOrientation(), marginRatio, dpi);
		}

		protected override void InternalPrint(PrintDocumentBuilder builder, PrinterService.PrinterRequestResult result)
		{
			base.XpsPrint(builder, result);
		}
	}
}
