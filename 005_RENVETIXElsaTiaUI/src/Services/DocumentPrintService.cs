/*
 * Drives print preview and printing for a document source. A derived service builds a
 * PrintDocumentBuilder and passes it to OpenPreview, which shows a preview dialog whose Print and
 * CancelPrint command bindings call back into this class. On Print, the chosen printer becomes the
 * current printer of the application's PrinterService, and that service is asked for the final
 * page range. InternalPrint then hands off to the derived class, which can call XpsPrint. XpsPrint
 * writes asynchronously through an XpsDocumentWriter and tracks the running job with the
 * WaitForPrint flag, which it shares with the writer's event handlers.
 */
using System;
using System.Collections.Generic;
using System.Printing;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents.Serialization;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Xps;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.View;
using RENVETIX.ElsaTia.UI.Documents.Printing.ViewModel;

namespace RENVETIX.ElsaTia.UI.Services
{
    public abstract class DocumentPrintService : ServiceBase<DocumentPrintService.Parameters>
    {
        /// <summary>
        /// The preview view model lays pages out at this resolution, which matches WPF's 96
        /// device-independent units per inch. The printer's own resolution is applied only later,
        /// in UpdatePageLayout.
        /// </summary>
        public const int PreviewDpi = 96;

        /// <summary>
        /// Options for one print run. Source and Document are the same value, so setting either one
        /// replaces the other.
        /// </summary>
        public class Parameters
        {
            public Source Source { get; set; }

            /// <summary>
            /// The document to print: another name for <see cref="Source"/>.
            /// </summary>
            public Source Document { get => Source; set => Source = value; }

            public ProjectSession Session { get; set; }

            /// <summary>
            /// Used for notification
            /// </summary>
            public IUiService UiService { get; set; }

            /// <summary>
            ///     The dispatcher needs to be the stub dispatcher for unit tests.
            /// </summary>
            public Dispatcher Dispatcher { get; set; }

            public IReadOnlyList<AnnotationGroup> AnnotationGroups { get; set; }


            public bool ShowMargin { get; set; }

            public bool ShowParagraphNumbers { get; set; }

            public bool ShowEntityIcons { get; set; }

            public bool ShowUserIcons { get; set; }

            public IDocumentPrintingLayoutParameters LayoutParameters { get; set; }

            /// <summary>
            /// By default the margin, paragraph numbers and entity icons are shown and user icons
            /// are hidden.
            /// </summary>
            public Parameters()
            {
                ShowMargin            = true;
                ShowParagraphNumbers  = true;
                ShowEntityIcons       = true;
                ShowUserIcons         = false;
            }
        }

        public ProjectSession Session { get; }
        /// <summary>
        /// This is just a temporary hack for appearance specific tweaks
        /// that aren't available from ATLASti.Common.dll PropInfo
        /// </summary>
        public PrintAppearance Apperance { get; }

        #region Service.

        #region Execution

        public static ServiceResult<DocumentPrintService> Execute(ProjectSession session, Parameters parameters)
        {
            return session.ExecuteService<DocumentPrintService, Parameters>(parameters);
        }

        #endregion

        #region Protected Construction

        /// <summary>
        /// Session is required, and each service instance gets its own PrintAppearance.
        /// </summary>
        protected DocumentPrintService(ProjectSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
            Apperance = new PrintAppearance();
        }

        #endregion

        #region Overrides of ServiceBase<DocumentPrintService.Parameters>

        protected override void CheckParameters(Parameters parameters)
        {
            if (parameters == null)
            {
                new ArgumentNullException(nameof(parameters));
            }

            if (parameters.Source == null)
            {
                new ArgumentNullException(nameof(parameters.Source));
            }
    
            if (parameters.Source.Medium == null)
            {
                new ArgumentNullException(nameof(parameters.Source.Medium));
            }
        }

        /// <summary>
        /// When no PrinterService can be obtained the service reports Uncapable; otherwise it
        /// reports Normal.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (CurrentPrinterService == null)
            {
                return ServiceMerit.Uncapable;
            }
            return ServiceMerit.Normal;
        }

        /// <summary>
        /// Execution goes straight to the overridable OpenPreview(Parameters).
        /// </summary>
        protected override void InternalExecute(Parameters parameters)
        {
            OpenPreview(parameters);
        }
        #endregion

        #endregion

        /// <summary>
        /// The base implementation does nothing, so a derived service that doesn't override it
        /// shows no preview.
        /// </summary>
        protected virtual void OpenPreview(Parameters parameters)
        {

        }

        protected void OpenPreview(PrintDocumentBuilder builder)
        {
            PrintPreviewViewModel viewModel = new PrintPreviewViewModel(this, builder, PreviewDpi);
            // With no printer available, the user only gets a notification and no dialog is
            // created.
            if (!viewModel.CheckForAtleastOnePrinter())
            {
                builder.UiService.Notify(UiStrings.Global__No_printer_found.UiString());
                return;
            }
            PrintPreviewDialog previewDialog = new PrintPreviewDialog(viewModel, Session.ApplicationSession);
            // CanExecutePrint enables Print and ExecutedPrint handles it, while CancelPrint closes
            // the dialog. All three handlers cast the sender to PrintPreviewDialog, so these
            // bindings have to stay on the dialog itself.
            previewDialog.CommandBindings.Add(new CommandBinding(ApplicationCommands.Print, ExecutedPrint,  CanExecutePrint));
            previewDialog.CommandBindings.Add(new CommandBinding(ApplicationCommands.CancelPrint, ClosePrintPreview));
            builder.UiService.ShowDialog(previewDialog);
        }

        /// <summary>
        /// WPF queries this repeatedly, so the Print command stays disabled until the view model
        /// has a selected printer.
        /// </summary>
        private void CanExecutePrint(object sender, CanExecuteRoutedEventArgs e)
        {
            PrintPreviewDialog  previewDialog = sender as PrintPreviewDialog;
            PrintPreviewViewModel viewModel = previewDialog.ViewModel;
            // Only allow printing if we have at least one printer
            e.CanExecute = viewModel.SelectedPrinter != null;
        }

        /// <summary>
        /// Commits the preview's printer choice and closes the dialog. It then asks PrinterService
        /// for the page range and finally delegates to InternalPrint.
        /// </summary>
        private void ExecutedPrint(object sender, ExecutedRoutedEventArgs e)
        {
            PrintPreviewDialog previewDialog = sender as PrintPreviewDialog;
            PrintPreviewViewModel viewModel = previewDialog.ViewModel;
            PrinterViewModel printerViewModel = viewModel.SelectedPrinter;

            // Abort if we dont have an active printer
            // This should not happen because of CanExecute but, you never know!

            if (viewModel.SelectedPrinter == null)
            {
                return; 
            }

            Printer printer = printerViewModel.Printer;
            

            // Save the last user settings in the settings as some values are adjusted to the printer position on execute print.
            printer.UpdatePrintTicket(printer.PrintTicket);
            // UpdatePageLayout and XpsPrint read CurrentPrinterService.CurrentPrinter, so the
            // selection must be stored here before InternalPrint runs.
            CurrentPrinterService.CurrentPrinter = printer;

            // The builder is recovered from the paginator's source, and the page count and
            // UiService for the rest of this method come from it.
            PrintDocumentBuilder builder = previewDialog.Paginator.Source as PrintDocumentBuilder;

            // The window position is saved before setting DialogResult closes the dialog.
            previewDialog.SaveWindowPosition();

            // Close the preview dialog but we need to update the page layout according to the printer settings!
            previewDialog.DialogResult = true;
            e.Handled = true;

            // The default range covers the whole document: with a PageCount of 12 it is 1 to 12
            // with AllPages.
            PageRange          pageRange          = new PageRange(1, builder.PageCount);
            PageRangeSelection pageRangeSelection = PageRangeSelection.AllPages;

            // A user range replaces the default, so a start of 3 and an end of 5 give PageRange(3,
            // 5) with UserPages.
            if (viewModel.IsPrintUserPagesSelected)
            {
                pageRangeSelection = PageRangeSelection.UserPages;
                pageRange          = new PageRange(viewModel.StartPageNumber, viewModel.EndPageNumber);
            }

            // The request's result decides what is printed, because UpdatePageLayout reads
            // result.PageRangeSelection and result.PageRange rather than the preview's values.
            PrinterService.PrinterRequestResult printResult =
                CurrentPrinterService.RequestPrinter(builder.PageCount, pageRangeSelection, pageRange, builder.UiService);

            // If the result is null or printing wasn't requested, the run ends without output,
            // even though the preview has already closed.
            if (printResult == null || !printResult.IsPrintRequested)
            {
                return;
            }

            InternalPrint(builder, printResult);
        }

        /// <summary>
        /// Cancel also saves the window position, then closes the dialog with DialogResult false.
        /// </summary>
        private void ClosePrintPreview(object sender, ExecutedRoutedEventArgs e)
        {
            PrintPreviewDialog previewDialog = sender as PrintPreviewDialog;

            previewDialog.SaveWindowPosition();
            previewDialog.DialogResult       = false;
            e.Handled                        = true;
        }

        public abstract void UpdatePageLayout(PrintDocumentBuilder builder, Printer printer, double marginRatio, int dpi);

        protected abstract void InternalPrint(PrintDocumentBuilder builder, PrinterService.PrinterRequestResult result);

        /// <summary>
        /// Each read executes PrinterService anew for the application session and returns its
        /// Service, which may be null. UpdatePageLayout and XpsPrint read this property several
        /// times in a row.
        /// </summary>
        public PrinterService CurrentPrinterService => PrinterService.Execute(Session.ApplicationSession, new PrinterService.Parameters()).Service;

        /// <summary>
        /// Updates the <see cref="PrintDocumentBuilder"/> page layout according to the printer settings
        /// </summary>
        /// <param name="builder">The print document builder whose paper / page layout is to be adjusted</param>
        /// <param name="result">The print result containing also the print settings ( e.g. page range ) </param>
        protected void UpdatePageLayout(PrintDocumentBuilder builder, PrinterService.PrinterRequestResult result)
        {
            // The builder is laid out again for the current printer's paper size, orientation and
            // DPI, while keeping its own margin ratio. A printer that reports no media size name
            // is treated as ISO A4.
            builder.UpdatePageLayout(
                CurrentPrinterService.CurrentPrinter.GetPageMediaSizeName() ?? PageMediaSizeName.ISOA4,
                CurrentPrinterService.CurrentPrinter.GetPaperSizeInDocumentUnits(),
                CurrentPrinterService.CurrentPrinter.GetPageOrientation(),
                builder.PageLayoutSettings.MarginRatio,
                CurrentPrinterService.CurrentPrinter.DotsPerInch);

            // Partial print setting
            switch (result.PageRangeSelection)
            {
                // AllPages prepares pages 1 to PageCount, UserPages prepares the requested From to
                // To range, and CurrentPage prepares only page 1.
                case PageRangeSelection.AllPages:
                    builder.PreparePrint(1, builder.PageCount);
                    break;
                case PageRangeSelection.UserPages:
                    builder.PreparePrint(result.PageRange.PageFrom, result.PageRange.PageTo);
                    break;
                case PageRangeSelection.CurrentPage:
                    builder.PreparePrint(1, 1);
                    break;
                // SelectedPages calls no PreparePrint, which leaves whatever range the builder
                // already had.
                case PageRangeSelection.SelectedPages:
                    break;
            }
        }

        /// <summary>
        /// Normally you pass a <see cref="PrintDocumentBuilder"/> to the document writer. But we run into all kinds of issues when handled directly.
        /// Font rendering seems to require to dispatcher to run with a static (normal) thread priority and also when it is pasted asynchronous to the XpsDocumentWriter
        /// So direct approach seems to perform poorly.
        /// As a work around we run the whole thing synchronous but show an preview progress window :(.
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="result"></param>

        protected void XpsPrint(PrintDocumentBuilder builder, PrinterService.PrinterRequestResult result)
        {
            // Returns early while an earlier asynchronous write has not yet raised its Completed
            // or Cancelled event.
            if (WaitForPrint)
            {
                return;
            }

            XpsDocumentWriter documentWriter = CurrentPrinterService.CurrentPrinter.CreateXpsDocumentWriter();

            CurrentPrinterService.CurrentPrinter.PrintQueue.CurrentJobSettings.Description = (string)global::RENVETIX.ElsaTia.I18N.UiStrings.DocumentPrintService_Parameters__ElsaTia_Document.UiString();

            if (documentWriter == null)
            {
                return;
            }

            // The layout has to be updated before the paginator is used, because it changes the
            // page size and the range to be written.
            UpdatePageLayout(builder, result);

            // Only a ranged paginator is written; any other kind makes the method return without
            // printing.
            if (!(builder.DocumentPaginator is IRangedPaginator rangedPaginator))
            {
                return;
            }

            // The cached pages were laid out for the preview, so they are dropped and the writer
            // gets pages in the new layout.
            rangedPaginator.ClearPageCache();
            documentWriter.WritingProgressChanged += DocumentWriter_WritingProgressChanged;
            documentWriter.WritingCompleted       += DocumentWriter_WritingCompleted;
            documentWriter.WritingCancelled       += DocumentWriter_WritingCancelled;
            // The flag is set before WriteAsync so that the Completed and Cancelled handlers,
            // which clear it, can be observed after the call returns.
            WaitForPrint                          =  true;

            // Exceptions thrown while the write is being started are turned into a message instead
            // of propagating.
            var (hadError, message) = HandlePrintException(() => { documentWriter.WriteAsync(builder.DocumentPaginator);});

            // On failure the flag is reset, so a later XpsPrint is not blocked, and the user sees
            // an error. Otherwise, if the write is still pending, a printing work unit is shown
            // through UiService.
            if (hadError)
            {
                WaitForPrint = false;
                builder.UiService.Error(message, UiStrings.Global__Printing_failed.UiString());
            }
            else if (WaitForPrint)
            {
                // We have to wait for the async print operation otherwise we will get a short "flicker" of the document
                builder.UiService.ExecuteWorkTransactionless(
                    true, 
                    UiStrings.Global__Printing.UiString(), 
                    UiStrings.Global__Printing_finished.UiString(), 
                    UiStrings.Global__Printing_canceled.UiString(),
                    UiStrings.Global__Printing_error.UiString(),
                    (workUnit) => { return WorkUnit.WorkOutcome.Ok;});
            }
        }

        /// <summary>
        /// Runs the action and returns (false, default) on success or (true, message) on failure. A
        /// RuntimeWrappedException, which carries a non-Exception throw, uses its inner exception's
        /// text if there is one, or a generic unknown-error string if not. Any other exception
        /// prefers its inner message: an outer "Write failed" wrapping "Queue offline" yields the
        /// formatted text with "Queue offline".
        /// </summary>
        protected (bool hadError, UiString message) HandlePrintException(Action action)
        {
            UiString ret = default;
            bool     hadError;
            try
            {
                action.Invoke();
                hadError = false;
            }
            catch (RuntimeWrappedException e)
            {
                if (e.InnerException != null)
                {
                    ret = (UiString)string.Format(UiStrings.Global__An_error_occurred_while_printing_the_document〳Colon〵_〳0〵, e.InnerException.Message);
                }
                else
                {
                    ret = UiStrings.DocumentPrintService_Parameters__An_unknown_error_occurred_while_printing_the_document〳Period〵.UiString();
                }
                hadError = true;
            }
            catch (Exception e)
            {
                string message = e.Message;
                if (e.InnerException != null)
                {
                    message = e.InnerException.Message; 
                }
                ret = (UiString)string.Format(UiStrings.Global__An_error_occurred_while_printing_the_document〳Colon〵_〳0〵,message);
                hadError = true;
            }
            return (hadError,ret);
        }

        /// <summary>
        /// Cancellation ends the wait, so another print can start.
        /// </summary>
        private void DocumentWriter_WritingCancelled(object sender, WritingCancelledEventArgs e)
        {
            if (WorkClient != null)
            {
                WorkClient.StatusText = (UiString)e.Error.ToString();
            }
            WaitForPrint = false;
        }

        /// <summary>
        /// Completion clears the flag, which lets XpsPrint run again.
        /// </summary>
        private void DocumentWriter_WritingCompleted(object sender, WritingCompletedEventArgs e)
        {
            WaitForPrint = false;
        }

        /// <summary>
        /// Only fixed-page progress updates the status text, which then shows the page number.
        /// </summary>
        private void DocumentWriter_WritingProgressChanged(object sender, WritingProgressChangedEventArgs e)
        {
            if (WorkClient != null && (e.WritingLevel == WritingProgressChangeLevel.FixedPageWritingProgress))
            {
                WorkClient.StatusText = (UiString)$"Page: {e.Number}";
            }
        }

        /// <summary>
        /// True from just before WriteAsync until the writer reports completion or cancellation, or
        /// until the write fails to start.
        /// </summary>
        private bool     WaitForPrint;

        private IWorkClient WorkClient;
    }
}
