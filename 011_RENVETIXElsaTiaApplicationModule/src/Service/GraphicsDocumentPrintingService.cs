/*
 * Prints bitmap images. The service claims a match only for bitmap media. On execution it reads
 * the image stream and turns it upright using the stored orientation metadata. It then passes the
 * decoded image, with layout, appearance, colour and annotation settings, to a graphics print
 * document builder that opens a preview. Page layout comes from the chosen printer, and printing
 * goes through XPS.
 */
using System;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Printing;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Services;
using System.Windows.Media.Imaging;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Service
{
    class GraphicsDocumentPrintingService : DocumentPrintService
    {
        public GraphicsDocumentPrintingService(ProjectSession session)
            : base(session)
        { }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Non-bitmap media keep merit None, and a bitmap gets only AdequateMatch.
            var merit = new ServiceMerit(ServiceMerit.MeritEnum.None);

            if (parameters.Source.Medium.MediaType == MediaContentType.ImageBitmap)
                merit = new ServiceMerit(ServiceMerit.MeritEnum.AdequateMatch);

            return merit;
        }

        public override void UpdatePageLayout(PrintDocumentBuilder builder, Printer printer, double marginRatio, int dpi)
        {
            // When the printer reports no media size name, the layout falls back to ISO A4.
            builder.UpdatePageLayout(printer.GetPageMediaSizeName() ?? System.Printing.PageMediaSizeName.ISOA4, printer.GetPaperSizeInDocumentUnits(), printer.GetPageOrientation(), marginRatio, dpi);
        }

        protected override void InternalPrint(PrintDocumentBuilder builder, PrinterService.PrinterRequestResult result)
        {
            XpsPrint(builder, result);
        }

        protected override void InternalExecute(Parameters parameters)
        {
            base.InternalExecute(parameters);

            var contentReader = Session.GetContentReadAccess(parameters.Source.Medium);
            // Stays Rotate0 when there is no metadata, or when the orientation is TopLeft or any
            // value not listed below, such as a mirrored one.
            var rotation = Rotation.Rotate0;
            var metaData = MediaMetaDataService.GetMediaMetaData(parameters.Source, Session);
            if (metaData != null)
            {
                var orientation = metaData.GetOrientationOrDefault();
                switch (orientation)
                {
                    case BitmapOrientation.TopLeft:
                        break;
                    case BitmapOrientation.LeftBottom:
                        // For example, an image stored with LeftBottom orientation is rotated 270
                        // degrees so that it prints upright.
                        rotation = Rotation.Rotate270;
                        break;
                    case BitmapOrientation.BottomRight:
                        rotation = Rotation.Rotate180;
                        break;
                    case BitmapOrientation.RightTop:
                        rotation = Rotation.Rotate90;
                        break;
                }
            }

            var img = new BitmapImage();
            img.BeginInit();
            // Colour profiles embedded in the file are ignored while decoding.
            img.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
            img.StreamSource = contentReader.GetContentReadStream();
            img.Rotation = rotation;
            try
            {
                // Decoding happens here. For unsupported or malformed image data the method
                // returns quietly and no preview is opened.
                img.EndInit();
            }
            catch (NotSupportedException)
            {
                return;
            }
            catch (ArgumentException)
            {
                return;
            }

            var builderGraphic = new GraphicsPrintDocumentBuilder(img, parameters.LayoutParameters, this.Apperance, new UserColorManager(this.Session), parameters.AnnotationGroups, parameters.UiService);

            OpenPreview(builderGraphic);
        }
    }
}
