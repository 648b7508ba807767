/*
 * Supplies printing and print preview for text media on top of DocumentPrintService.
 * InternalQueryMerit accepts only media of type Text, and only once the base reports the service
 * capable. OpenPreview loads the medium's text source into a new rich-edit server and hands it to
 * a TextDocumentBuilder for the base preview. Page layout updates and printing each run inside a
 * cancelable transactionless work unit of the builder's UI service. The two nested classes adapt
 * layout flags and the loaded document to the interfaces the import and the builder expect.
 */
using System;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Services;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Service
{
    /// <summary>
    /// PrintService for texts and text codes.
    /// </summary>
    internal class TextDocumentPrintService : DocumentPrintService
    {
        #region static section

        /// <summary>
        /// Layout flag holder whose three display flags are settable while the margin flag is
        /// fixed.
        /// </summary>
        private class TextLayoutSettings: IDocumentPrintingLayoutParameters
        {
            #region properties

            public bool ShowParagraphNumbers { get; set; }
            public bool ShowEntityIcons { get; set; }
            public bool ShowUserIcons { get; set; }

            /// <summary>
            /// Margin display is always off for this layout, whatever the other flags say.
            /// </summary>
            public bool ShowMargin => false;

            #endregion
        }

        /// <summary>
        /// Minimal position-table owner for a document loaded only for printing: it exposes the
        /// document and the session context, reports no pending edits, and answers every save
        /// request with NotInEditMode without saving anything.
        /// </summary>
        private class DocumentPositionTableOwner : IDocumentPositionTableOwner
        {
            private readonly Document _document;

            private Document Document => _document;
            public ProjectUiSession Session { get; }
            public IUiService UiService { get; }
            public System.Windows.Threading.Dispatcher Dispatcher { get; }

            #region constructor

            public DocumentPositionTableOwner (
                [NotNull] Document document,
                [NotNull] ProjectUiSession session,
                IUiService uiService,
                System.Windows.Threading.Dispatcher dispatcher)
            {
                _document = document;
                Session = session;
                UiService = uiService;
                Dispatcher = dispatcher;
            }

            #endregion

            public Document GetRichEditDocument () => Document;
            /// <summary>
            /// The print copy is never edited, so there is never anything to save.
            /// </summary>
            bool IDocumentPositionTableOwner.IsDocumentEditedAndShouldBeSaved () => false;
            DocumentSaveResult IDocumentPositionTableOwner.EnsureDocumentSaved () => DocumentSaveResult.NotInEditMode;
            DocumentSaveResult IDocumentPositionTableOwner.EnsureDocumentSaved (Func<Func<WorkUnit, WorkUnit.WorkOutcome>, WorkUnit.WorkOutcome> workUnitContext) => DocumentSaveResult.NotInEditMode;
        }

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">Current session</param>
        public TextDocumentPrintService (ProjectSession session) : base (session)
        { }

        #endregion

        #region overridden

        /// <summary>
        /// Starts from the base merit and refines it only when the base says the service is
        /// capable; a non-capable base result is returned unchanged.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit (Parameters parameters)
        {
            ServiceMerit merit = base.InternalQueryMerit (parameters);
            if (merit.IsCapable)
            {
                // For example, a Text medium yields OK, while any other media type yields
                // NotSupported even though the base was capable.
                if (parameters.Source.Medium.MediaType == MediaContentType.Text)
                {
                    merit = new ServiceMerit (ServiceMerit.MeritEnum.OK);
                }
                else
                {
                    merit = new ServiceMerit (ServiceMerit.MeritEnum.NotSupported);
                }
            }

            return merit;
        }

        protected override void OpenPreview (Parameters parameters)
        {
            // The base preview step always runs first; the text-specific work after it can stop
            // early without any message.
            base.OpenPreview (parameters);
            var source = Session.GetTextDocumentSource (parameters.Source?.Medium, true, false);
            // Stops when no text source can be obtained, which includes a null Source passed
            // through the null-conditional.
            if (source == null)
            {
                return;
            }

            // A fresh server is created per preview, so the loaded document belongs only to this
            // builder.
            var server = new AtlasRichEditDocumentServer();
            var document = server.Document;
            // The cast with as gives a null session for the owner when the current session is not
            // a ProjectUiSession.
            var settings = new AtlasRichEditDestinationParameters
            {
                DocumentPositionTableOwner = new DocumentPositionTableOwner (document, Session as ProjectUiSession, parameters.UiService, parameters.Dispatcher),
                ListStyleModelManager = new ListStyleModelManager (server),
                DocumentMedium = parameters.Source?.Medium
            };

            var imported = server.LoadDocument (source, settings);
            // A null import result ends the preview quietly.
            if (imported == null)
            {
                return;
            }

            // Without printing support in the server there is nothing to preview, so it returns
            // silently.
            if (!server.IsPrintingAvailable)
            {
                return;
            }

            var userColorManager = new UserColorManager (Session);
            // The builder combines the loaded server with the caller's layout parameters, the
            // appearance, user colors and annotation groups.
            var textBuilder = new TextDocumentBuilder (server, parameters.LayoutParameters, Apperance, userColorManager, parameters.AnnotationGroups, parameters.UiService);
            OpenPreview (textBuilder);
        }

        /// <summary>
        /// Recomputes the layout for the printer's paper size, orientation, margin ratio and dpi,
        /// falling back to ISO A4 when the printer reports no media size name.
        /// </summary>
        public override void UpdatePageLayout (PrintDocumentBuilder builder, Printer printer, double marginRatio, int dpi)
        {
            builder.UiService.ExecuteWorkTransactionless (
                isCancelable: true,
                UiStrings.TextDocumentPrintService__Preparing_to_print.UiString(),
                UiString.Null,
                UiString.Null,
                UiStrings.TextDocumentPrintService__Error_preparing_to_print.UiString(),
                wu =>
                {
                    builder.UpdatePageLayout (
                        printer.GetPageMediaSizeName() ?? System.Printing.PageMediaSizeName.ISOA4,
                        printer.GetPaperSizeInDocumentUnits(),
                        printer.GetPageOrientation(),
                        marginRatio,
                        dpi,
                        null,
                        false);
                    // Cancellation is checked only after the layout update has finished, so a
                    // cancel is reported as Cancelled but does not interrupt the update itself.
                    if (wu.AsyncClient.IsCanceled)
                    {
                        return WorkUnit.WorkOutcome.Cancelled;
                    }

                    return WorkUnit.WorkOutcome.Success;
                });
        }

        protected override void InternalPrint (PrintDocumentBuilder builder, PrinterService.PrinterRequestResult result)
        {
            // The work-unit lambda writes these two captured locals, and they are read once
            // ExecuteWorkTransactionless returns, so the error dialog is shown outside the work
            // unit.
            UiString errorMessage = default;
            bool error = false;
            builder.UiService.ExecuteWorkTransactionless (
                true,
                UiStrings.Global__Printing.UiString(),
                UiStrings.Global__Printing_finished.UiString(),
                UiStrings.Global__Printing_canceled.UiString(),
                UiStrings.Global__Printing_failed.UiString(),
                workUnit =>
                {
                    var printResult = PrintCore (builder, result);
                    error = printResult.Item1;
                    if (error)
                    {
                        errorMessage = printResult.Item2;
                        // A failed print ends the work unit as Cancelled rather than failed, and
                        // its message is kept for the dialog below.
                        return WorkUnit.WorkOutcome.Cancelled;
                    }

                    return WorkUnit.WorkOutcome.Success;
                });
            if (error)
            {
                builder.UiService.Error (errorMessage, UiStrings.Global__Printing_failed.UiString());
            }
        }


        /// <summary>
        /// Applies the layout for the chosen printer result, then prints on the current printer
        /// through HandlePrintException; Item1 of the returned pair is the error flag and Item2 the
        /// message.
        /// </summary>
        private (bool, UiString) PrintCore (PrintDocumentBuilder builder, PrinterService.PrinterRequestResult result)
        {
            UpdatePageLayout (builder, result);
            var textPrintBuilder = builder as TextDocumentBuilder;
            return HandlePrintException (() => textPrintBuilder.PrintOn (CurrentPrinterService.CurrentPrinter, null));
        }

        #endregion
    }
}
