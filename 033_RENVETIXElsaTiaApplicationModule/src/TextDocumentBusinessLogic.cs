/*
 * Provides the text document viewer's business logic on top of StandardDocumentBusinessLogic. It
 * builds observer commands for the AI tools, analysis tools, search, printing, and the
 * paragraph-number and quotation toggles, and it extends the quotation and selection context menus
 * when the viewer is in edit mode. The constructor creates the commands first and then subscribes
 * to host property changes. When IsDocumentLoaded changes, the print command's availability is
 * refreshed and the cut, copy and paste commands are swapped to match the viewer's edit mode.
 * Those swapped commands are the ones later placed into context menus and handed to the session's
 * CutCopyPasteManager.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.XtraRichEdit.Commands;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Documents;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Properties;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Service;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Printing;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    /// <summary>
    ///     The business logic of the text document viewer.
    /// </summary>
    internal class TextDocumentBusinessLogic : StandardDocumentBusinessLogic
    {
        /// <summary>
        ///		Gets the transcript view model
        /// </summary>
        public TranscriptImport.ViewModels.TextHostExtensionViewModel TranscriptViewModel { get; private set; }

        /// <summary>
        /// Wires the business logic to its host. The command properties are filled before the host
        /// notification handler is attached, so they already exist when the first IsDocumentLoaded
        /// change arrives.
        /// </summary>
        public TextDocumentBusinessLogic (DocumentViewerHost documentViewerHost)
                : base (documentViewerHost)
        {
            CreateCommands();
            // From here on, every IsDocumentLoaded change refreshes the print command and
            // reinstalls cut, copy and paste for the current edit mode.
            documentViewerHost.DocumentViewerPropertyChanged += DocumentViewerHost_DocumentViewerPropertyChanged;
        }

        /// <summary>
        ///		Assigns a view model to the business logic
        /// </summary>
        public void SetTranscriptViewModel(TranscriptImport.ViewModels.TextHostExtensionViewModel viewModel)
        {
            // Replaces any previously assigned view model; null is accepted and simply stored.
            this.TranscriptViewModel = viewModel;
        }

        /// <summary>
        ///     Determines if the business logic is currently in a state where it is operating upon a document.
        /// </summary>
        public bool IsViewingDocument
        {
            get
            {
                // The null-conditional yields null when there is no host, so the property is false
                // both without a host and when the Source is something other than a Document.
                Source source = DocumentViewerHost?.Source;
                return source != null && source is Document;
            }
        }

        /// <summary>
        ///     Receives notification that a property changed.
        /// </summary>
        private void DocumentViewerHost_DocumentViewerPropertyChanged (object sender, PropertyChangedEventArgs e)
        {
            // Only IsDocumentLoaded is acted on; every other property name is ignored. On a match,
            // the base PrintCommand is told to re-query its CanExecute, so print availability
            // follows the load state.
            if (e.PropertyName == "IsDocumentLoaded")
            {
                ((ObserverCommand) PrintCommand).OnCanExecuteChanged();
                // Loading can change edit mode, which decides whether the rich edit control's own
                // commands or the read-only defaults are used.
                InstallCutCopyPasteCommands();
            } // if
        } // DocumentViewerHost_DocumentViewerPropertyChanged

        /// <summary>
        ///     Gets a location promise for a quotation location.
        /// </summary>
        public override ILocationPromise GetLocationPromise (ILocation location)
        {
            // A RichEditTextLocation already serves as its own promise and is returned unchanged.
            // Any other location is wrapped in a new LocationPromise.
            if (location is RichEditTextLocation lo)
                return lo;

            // otherwise
            return new LocationPromise (location);

        } // GetLocationPromise

        /// <summary>
        /// Follows the same pattern for text iteration: a RichEditTextLocation is its own iterator
        /// promise, and anything else is resolved through the viewer's position table.
        /// </summary>
        public override ITextIteratorPromise GetTextualContentIteratorPromise (ILocation location)
        {
            if (location is RichEditTextLocation lo)
            {
                return lo;
            }

            // The chain becomes null if there is no host, if the viewer is not a
            // TextDocumentViewer3, if it has no position table, or if the table returns no
            // iterator.
            var it = (DocumentViewerHost?.DocumentViewer as TextDocumentViewer3)?.DocumentPositionTable?.GetTextualContentIterator(location);
            if (it == null)
            {
                // Callers receive null rather than an empty promise, so they must handle the
                // missing case themselves.
                return null;
            }
            return new TextIteratorPromise(it);

        }

        /// <summary>
        ///     Ensures that an open document is saved.
        /// </summary>
        public override bool EnsureDocumentSaved()
        {
            // A viewer that does not own a position table has nothing to save here, so the call
            // reports success.
            if (!(DocumentViewerHost?.DocumentViewer is IDocumentPositionTableOwner documentViewer))
                return true; // nothing to do

            // Reports failure only for UserCanceled, Aborted or AlreadySaving; every other result
            // counts as success. For example, if the user cancels the save prompt, Is returns true
            // and the negation yields false.
            return !documentViewer.EnsureDocumentSaved().Is (DocumentSaveResult.UserCanceled,
                                                             DocumentSaveResult.Aborted,
                                                             DocumentSaveResult.AlreadySaving);

        } // EnsureDocumentSaved

        /// <summary>
        ///     Ensures that an open document is saved.
        /// </summary>
        public override bool EnsureDocumentSaved (WorkUnit workUnit)
        {
            // Without a work unit, the call falls back to the parameterless overload, which
            // returns the same result mapping.
            if (workUnit == null)
                return EnsureDocumentSaved();

            if (!(DocumentViewerHost?.DocumentViewer is IDocumentPositionTableOwner documentViewer))
                return true; // nothing to do

            // The lambda receives each save action from the viewer and runs it with the given work
            // unit, so the save work happens inside that unit. Results are mapped as in the
            // parameterless overload.
            return !documentViewer.EnsureDocumentSaved (action => action (workUnit)).Is (DocumentSaveResult.UserCanceled,
                                                                                         DocumentSaveResult.Aborted,
                                                                                         DocumentSaveResult.AlreadySaving);
        } // EnsureDocumentSaved

        /// <summary>
        /// Extends the base quotation menu by placing Cut and Paste directly after the Copy Content
        /// item, but only while the text viewer is in edit mode.
        /// </summary>
        protected override ContextMenu CreateQuotationContextMenu (QuotationAnnotationGroup group)
        {
            ContextMenu menu = base.CreateQuotationContextMenu (group);
            // The Copy Content item is located by comparing its localized header text exactly.
            int index = FindCopyMenuItem (menu, UiStrings.ScopeListControl__Copy_Content.UiString());

            // An index of -1 means the item was not found; in that case the menu is returned
            // unchanged.
            if (index != -1 && index < menu.Items.Count)
            {
                if (DocumentViewerHost?.DocumentViewer is TextDocumentViewer3 viewer && viewer.IsInEditMode)
                {
                    // Both items are inserted at index + 1, Paste first and then Cut, which pushes
                    // Paste down one place. For example, with Copy at 2, Paste goes to 3, then Cut
                    // takes 3 and Paste moves to 4, giving Copy, Cut, Paste.
                    menu.Items.Insert(index + 1, MenuItemHelper.PasteMenuItem(PasteCommand));
                    menu.Items.Insert(index + 1, MenuItemHelper.CutMenuItem(CutCommand));
                }
            }

            return menu;
        }

        /// <summary>
        /// Returns the position of the first MenuItem whose header is a string equal to the given
        /// header, or -1 if there is none.
        /// </summary>
        private int FindCopyMenuItem (ContextMenu menu, string header)
        {
            // Starting at -1 means the first increment gives 0. The counter advances for every
            // entry, including separators and other non-MenuItem objects, so the result matches
            // the position in Items.
            int rc = -1;

            foreach (var obj in menu.Items)
            {
                rc++;

                if (obj is MenuItem item)
                {
                    // Headers that are not plain strings, such as custom content, can never match
                    // and are skipped.
                    if (item.Header is string s)
                    {
                        if (s == header)
                        {
                            return rc;
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Starts from the base selection menu and appends Cut and Paste at the end, but only in
        /// edit mode; in read-only mode the base menu is returned as is.
        /// </summary>
        protected override ContextMenu CreateSelectionContextMenu (SelectionAnnotationGroup group)
        {
            var menu = base.CreateSelectionContextMenu (group);
            var commands = new DocumentViewerContextMenuCommands (DocumentViewerHost);

            if (DocumentViewerHost?.DocumentViewer is TextDocumentViewer3 viewer && viewer.IsInEditMode)
            {
                // CutCommand and PasteCommand are the instances set by
                // InstallCutCopyPasteCommands, so in edit mode they are the rich edit control's
                // own commands.
                menu.Items.Add (MenuItemHelper.CutMenuItem (CutCommand));
                menu.Items.Add (MenuItemHelper.PasteMenuItem (PasteCommand));
            }

            // done
            return menu;
        }

        /// <summary>
        /// Runs the rich edit control's built-in Copy command with a null parameter. Nothing
        /// happens if there is no host, no ITextDocumentViewer3, or no document control.
        /// </summary>
        public override void ExecuteCopyCommandOfTextEditor()
        {
            (DocumentViewerHost?.DocumentViewer as ITextDocumentViewer3)?.DocumentControl?.CommandProvider.Copy.Execute (null);
        }

        /// <summary>
        ///     Creates the commands specific to this business logic.
        /// </summary>
        private void CreateCommands()
        {
            // Each command pairs a can-execute handler with an execute handler. The two selectors
            // point at DocumentViewerHost and then its Document, the properties the observer
            // command is built to track.
            OpenAICodingCommand = this.CreatePropertyObserverCommand (
                                                                      OpenAICodingCommand_CanExecute,
                                                                      OpenAICodingCommand_Execute,
                                                                      source => source.DocumentViewerHost, host => host.Document);

            // The intentional variant reuses the coding command's can-execute handler, so both are
            // enabled under the same condition: a host with a document.
            OpenAICodingIntentionalCommand = this.CreatePropertyObserverCommand (
                                                                      OpenAICodingCommand_CanExecute,
                                                                      OpenAICodingIntentionalCommand_Execute,
                                                                      source => source.DocumentViewerHost, host => host.Document);

            OpenAISummaryCommand = this.CreatePropertyObserverCommand (
                                                         OpenAISummaryCommand_CanExecute,
                                                         OpenAISummaryCommand_Execute,
                                                         source => source.DocumentViewerHost, host => host.Document);

            OpenAIConversationalCommand = this.CreatePropertyObserverCommand (
                                                         OpenAIConversationalCommand_CanExecute,
                                                         OpenAIConversationalCommand_Execute,
                                                         source => source.DocumentViewerHost, host => host.Document);

            // Word Cruncher, Opinion Mining and Concepts use can-execute handlers that always
            // allow execution. Their execute handlers instead decide whether anything happens,
            // based on the active region.
            WordCruncherCommand =
                    this.CreatePropertyObserverCommand(
                                                      WordCruncherCommand_CanExecute,
                                                      WordCruncherCommand_Execute,
                                                      source => source.DocumentViewerHost, host => host.Document);

            OpinionMiningCommand =
                    this.CreatePropertyObserverCommand(
                                                      OpinionMiningCommand_CanExecute,
                                                      OpinionMiningCommand_Execute,
                                                      source => source.DocumentViewerHost, host => host.Document);

            ConceptsCommand =
                    this.CreatePropertyObserverCommand(
                                                      ConceptsCommand_CanExecute,
                                                      ConceptsCommand_Execute,
                                                      source => source.DocumentViewerHost, host => host.Document);

            // Search and search-and-replace both go through ShowSearchControl and differ only in
            // the showReplace flag.
            SearchDocumentCommand = this.CreatePropertyObserverCommand (
                                                                         SearchDocumentCommand_CanExecute,
                                                                         SearchDocumentCommand_Execute,
                                                                         source => source.DocumentViewerHost, host => host.Document);

            SearchAndReplaceDocumentCommand = this.CreatePropertyObserverCommand (
                                                                                   SearchAndReplaceDocumentCommand_CanExecute,
                                                                                   SearchAndReplaceDocumentCommand_Execute,
                                                                                   source => source.DocumentViewerHost, host => host.Document);

            ShowParagraphNumbersCommand = this.CreatePropertyObserverCommand (
                                                                              ShowParagraphNumbers_CanExecute,
                                                                              ShowParagraphNumbers_Execute,
                                                                              source => source.DocumentViewerHost, host => host.Document);

            // Prints through the rich edit control's own print dialog. This is separate from the
            // overridden PrintCommand_Executed, which goes through DocumentPrintService.
            PrintDocumentCommand = this.CreatePropertyObserverCommand (
                                                                        PrintDocument_CanExecute,
                                                                        PrintDocument_Execute,
                                                                        source => source.DocumentViewerHost, host => host.Document);


             // A plain GenericCommand with no can-execute handler and no property observation.
             ShowAllQuotationsCommand = new GenericCommand(ShowAllQuotations_Execute);

        } // CreateCommands

        /// <summary>
        ///		An observer command to make the OpenAI tool visible.
        /// </summary>
        public PropertyObserverCommand OpenAICodingCommand { get; private set; }

        /// <summary>
        ///     Determines if the OpenAI tool can be viewed.
        /// </summary>
        private void OpenAICodingCommand_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Enabled only when a host exists and it holds a document.
            e.CanExecute = DocumentViewerHost != null && DocumentViewerHost.Document != null;
        } //OpenAICodingCommand_CanExecute

        /// <summary>
        ///     Makes the OpenAI tool visible.
        /// </summary>
        private void OpenAICodingCommand_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // The same condition is checked again at execution, so a stale or direct invocation
            // without a document does nothing.
            if (DocumentViewerHost == null || DocumentViewerHost.Document == null)
                return;

            // The type argument selects the tool mode; here it is AICodingStrategy.
            OpenAITool<AICodingStrategy>();
        } //OpenAICodingCommand_Execute

        /// <summary>
        ///		An observer command to make the OpenAI tool visible.
        /// </summary>
        public PropertyObserverCommand OpenAICodingIntentionalCommand { get; private set; }

        /// <summary>
        ///     Makes the OpenAI tool visible in intentional coding mode.
        /// </summary>
        private void OpenAICodingIntentionalCommand_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (DocumentViewerHost == null || DocumentViewerHost.Document == null)
                return;

            // Same path as the coding command, but with AIIntentionalCodingStrategy as the mode.
            OpenAITool<AIIntentionalCodingStrategy> ();
        } //OpenAICodingIntentionalCommand_Execute

        /// <summary>
        ///		An observer command to make the OpenAI tool visible.
        /// </summary>
        public PropertyObserverCommand OpenAISummaryCommand { get; private set; }

        /// <summary>
        ///     Determines if the OpenAI tool can be viewed.
        /// </summary>
        private void OpenAISummaryCommand_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Enabled only when a host exists and it holds a document.
            e.CanExecute = DocumentViewerHost != null && DocumentViewerHost.Document != null;
        } //OpenAISummaryCommand_CanExecute

        /// <summary>
        ///     Makes the OpenAI tool visible.
        /// </summary>
        private void OpenAISummaryCommand_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Guards against execution without a host or document before opening the tool with
            // AISummaryStrategy.
            if (DocumentViewerHost == null || DocumentViewerHost.Document == null)
                return;

            OpenAITool<AISummaryStrategy>();
        } //OpenAISummaryCommand_Execute

        /// <summary>
        ///		An observer command to make the OpenAI tool visible.
        /// </summary>
        public PropertyObserverCommand OpenAIConversationalCommand { get; private set; }

        /// <summary>
        ///     Determines if the OpenAI tool can be viewed.
        /// </summary>
        private void OpenAIConversationalCommand_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Enabled only when a host exists and it holds a document.
            e.CanExecute = DocumentViewerHost != null && DocumentViewerHost.Document != null;
        } //OpenAIConversationalCommand_CanExecute

        /// <summary>
        ///     Makes the OpenAI tool visible.
        /// </summary>
        private void OpenAIConversationalCommand_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Guards against execution without a host or document before opening the tool with
            // ConversationalAIStrategy.
            if (DocumentViewerHost == null || DocumentViewerHost.Document == null)
                return;

            OpenAITool<ConversationalAIStrategy> ();
        } //OpenAIConversationalCommand_Execute

        /// <summary>
        ///		An observer command to make the Word Cruncher visible.
        /// </summary>
        public PropertyObserverCommand WordCruncherCommand { get; private set; }

        /// <summary>
        ///     Determines if the Word Cruncher can be viewed.
        /// </summary>
        private void WordCruncherCommand_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Always enabled; whether the tool opens is decided at execution by the active region.
            e.CanExecute = true;
        } //WordCruncherCommand_CanExecute

        /// <summary>
        ///     Makes the Word Cruncher visible.
        /// </summary>
        private void WordCruncherCommand_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Dereferences Session, MainWindow and PrimaryContent directly, so execution requires
            // a host whose session has a main window.
            IPrimaryRegion region = DocumentViewerHost.Session.MainWindow.PrimaryContent.ActiveRegion;
            ProjectUiSession projectSession = DocumentViewerHost.Session;

            // With no active region, the command does nothing.
            if (region != null)
            {
                // The current document is passed as a one-element entity list with no scope
                // classification.
                var entities = new List<Entity> { DocumentViewerHost.Document };
                OpenWordCruncherService.OpenWordCruncher( projectSession,
                                                         region,
                                                         ScopeClassification.None,
                                                         entities);
            }
        } //WordCruncherCommand_Execute

        /// <summary>
        ///		An observer command to make the Opinion Mining tool visible.
        /// </summary>
        public PropertyObserverCommand OpinionMiningCommand { get; private set; }

        /// <summary>
        ///     Determines if the Opinion Mining tool can be viewed.
        /// </summary>
        private void OpinionMiningCommand_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Always enabled; execution does nothing when there is no active region.
            e.CanExecute = true;
        } //OpinionMiningCommand_CanExecute

        /// <summary>
        ///     Makes the Opinion Mining tool visible.
        /// </summary>
        private void OpinionMiningCommand_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Like the Word Cruncher command, this requires a host with a session and main window.
            IPrimaryRegion region = DocumentViewerHost.Session.MainWindow.PrimaryContent.ActiveRegion;
            ProjectUiSession projectSession = DocumentViewerHost.Session;
            if (region != null)
            {
                // Runs opinion mining on the current document alone, with no scope classification,
                // in the active region.
                var entities = new List<Entity> { DocumentViewerHost.Document };
                OpinionMiningService.Execute(projectSession,
                                                            entities,
                                                            ScopeClassification.None,
                                                            region);
            }
        } //OpinionMiningCommand_Execute

        /// <summary>
        ///		An observer command to make the Concepts tool visible.
        /// </summary>
        public PropertyObserverCommand ConceptsCommand { get; private set; }

        /// <summary>
        ///     Determines if the Concepts tool can be viewed.
        /// </summary>
        private void ConceptsCommand_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Always enabled; execution does nothing when there is no active region.
            e.CanExecute = true;
        } //ConceptsCommand_CanExecute

        /// <summary>
        ///     Makes the Concepts tool visible.
        /// </summary>
        private void ConceptsCommand_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Requires a host with a session and main window, because the chain is not
            // null-checked.
            IPrimaryRegion region = DocumentViewerHost.Session.MainWindow.PrimaryContent.ActiveRegion;
            ProjectUiSession projectSession = DocumentViewerHost.Session;
            if (region != null)
            {
                // Runs concept extraction on the current document alone, with no scope
                // classification, in the active region.
                var entities = new List<Entity> { DocumentViewerHost.Document };
                ConceptService.Execute(projectSession,
                                               entities,
                                               ScopeClassification.None,
                                               region);
            }
        } //ConceptsCommand_Execute

        /// <summary>
        ///		An observer command to make the search dialog visible.
        /// </summary>
        public PropertyObserverCommand SearchDocumentCommand { get; private set; }

        /// <summary>
        ///     Determines if the search dialog can be viewed.
        /// </summary>
        private void SearchDocumentCommand_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Always enabled; viewers other than TextDocumentViewer3 are filtered out at
            // execution.
            e.CanExecute = true;
        } //SearchDocumentCommand_CanExecute

        /// <summary>
        ///     Makes the search dialog visible.
        /// </summary>
        private void SearchDocumentCommand_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Opens search without the replace section.
            if (DocumentViewerHost.DocumentViewer is TextDocumentViewer3)
            {
                ShowSearchControl(false);
            }
        } //SearchDocumentCommand_Execute

        /// <summary>
        ///		An observer command to make the search and replace dialog visible.
        /// </summary>
        public PropertyObserverCommand SearchAndReplaceDocumentCommand { get; private set; }

        /// <summary>
        ///     Determines if the search and replace dialog can be viewed.
        /// </summary>
        private void SearchAndReplaceDocumentCommand_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Always enabled; viewers other than TextDocumentViewer3 are filtered out at
            // execution.
            e.CanExecute = true;
        } //SearchAndReplaceDocumentCommand_CanExecute

        /// <summary>
        ///     Makes the search and replace dialog visible.
        /// </summary>
        private void SearchAndReplaceDocumentCommand_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (DocumentViewerHost.DocumentViewer is TextDocumentViewer3)
            {
                // Opens search with the replace section shown.
                ShowSearchControl(true);
            }
        } //SearchAndReplaceDocumentCommand_Execute

        /// <summary>
        /// Toggles the viewer's search dialog and, when it opens, primes it with the current
        /// selection.
        /// </summary>
        private void ShowSearchControl(bool showReplace)
        {
             // The telemetry event is recorded on every call, for both search and replace, before
             // the viewer type is checked.
             ITelemetry.TrackEvent(       key: "Feature.Search.Document",       properties: null,       metrics: null);

             if (DocumentViewerHost.DocumentViewer is TextDocumentViewer3 viewer)
             {
                 // This is a toggle, so running a search command while the dialog is open closes
                 // it.
                 viewer.ShowSearchDialog = !viewer.ShowSearchDialog;

                 // The search dialog is only initialized when this call has just opened it.
                 if (viewer.ShowSearchDialog)
                 {
                     // The dialog is expected in the host's RightSupplementaryContent. If
                     // something else is there, the flag is still toggled but nothing is
                     // activated.
                     if (DocumentViewerHost.RightSupplementaryContent is TextSearchDialog searchDialog)
                     {
                         string selectionText = GetSelectionText();

                         // With no selected text, the dialog just opens. With a selection, the
                         // selected text is searched for immediately.
                         if (string.IsNullOrEmpty(selectionText))
                         {
                             searchDialog.ActivateSearchDialog(showReplace);
                         }
                         else
                         {
                             searchDialog.PerformSelectedSearch (showReplace, selectionText);
                         }
                     }
                 }
             }
        }

        /// <summary>
        /// Returns the selected text, or null when the viewer is missing, is not a
        /// TextDocumentViewer3, is not loaded, has no document, or has an empty selection.
        /// </summary>
        private string GetSelectionText()
        {
            if (!(DocumentViewerHost?.DocumentViewer is TextDocumentViewer3 v) || !v.IsLoaded)
            {
                return null;
            }

            var d = (v as TextDocumentViewer3)?.DocumentControl?.Document;

            if (d == null)
                return null;

            // SingleSelection is the rich edit document's current selection range.
            var selection = d.SingleSelection;

            // A zero-length selection is only a caret position, so it is treated as no selection.
            if (selection == null || selection.Length == 0)
            {
                return null;
            }
            else
            {
                return d.GetText(selection);
            }
        }

        /// <summary>
        ///		An observer command to print a document.
        /// </summary>
        public PropertyObserverCommand PrintDocumentCommand { get; private set; }

        /// <summary>
        ///     Determines if a document can be printed.
        /// </summary>
        private void PrintDocument_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Always enabled; execution checks for a text viewer.
            e.CanExecute = true;
        } //PrintDocument_CanExecute

        /// <summary>
        ///     Prints a document
        /// </summary>
        private void PrintDocument_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // Only a TextDocumentViewer3 can be printed this way.
            if (!(DocumentViewerHost?.DocumentViewer is TextDocumentViewer3 viewer))
            {
                return;
            }

            // A save is requested first, but its result is not checked, so the print dialog opens
            // whether or not the save went through.
            viewer.DocumentViewerHost?.DocumentBusinessLogic?.EnsureDocumentSaved();
            viewer.RichEditControl.ShowPrintDialog();
        } //PrintDocument_Execute

        /// <summary>
        /// Overrides the base print path so that text documents print through DocumentPrintService
        /// with the viewer's layout and annotations.
        /// </summary>
        protected override void PrintCommand_Executed (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            // The save attempt runs before the viewer type check, so it happens even when printing
            // then returns early.
            DocumentViewerHost?.DocumentBusinessLogic?.EnsureDocumentSaved();

            if (!(DocumentViewerHost?.DocumentViewer is TextDocumentViewer3 viewer))
            {
                return;
            }

            // The layout uses the viewer's current paragraph-number setting, so the printout
            // matches what is shown on screen.
            var layoutSettings = new DocumentLayoutSettings (DocumentViewerHost, viewer.ShowParagraphNumbers);

            // The source, session, UI service and dispatcher come from the host; the annotation
            // groups to print come from the viewer.
            DocumentPrintService.Parameters parameters = new DocumentPrintService.Parameters
                                                         {
                                                                 Source = DocumentViewerHost.Source,
                                                                 Session = DocumentViewerHost.Session,
                                                                 UiService = DocumentViewerHost.UiService,
                                                                 Dispatcher = DocumentViewerHost.Dispatcher,
                                                                 LayoutParameters = layoutSettings,
                                                                 AnnotationGroups = viewer.GetPrintAnnotationGroups()
                                                         };

            DocumentPrintService.Execute (DocumentViewerHost.Session, parameters);
        } //PrintCommand_Executed


        /// <summary>
        ///		An observer command toggles between show/hide paragraph numbers
        /// </summary>
        public PropertyObserverCommand ShowParagraphNumbersCommand { get; private set; }

        /// <summary>
        ///     Determines if anything can be shown.
        /// </summary>
        private void ShowParagraphNumbers_CanExecute (object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            // Always enabled; execution checks for a text viewer.
            e.CanExecute = true;
        } //ShowParagraphNumbers_CanExecute

        /// <summary>
        ///     Toggles the visibility state of paragraph numbers
        /// </summary>
        private void ShowParagraphNumbers_Execute (object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (DocumentViewerHost?.DocumentViewer is TextDocumentViewer3 viewer)
            {
                // Flips the viewer's flag. Calling it twice restores the original state.
                viewer.ShowParagraphNumbers = !viewer.ShowParagraphNumbers;
            }
        } //ShowParagraphNumbers_Execute

        /// <summary>
        ///     A command that toggles between showing Quotations and Codings both present and not.
        /// </summary>
        public GenericCommand ShowAllQuotationsCommand { get; private set; }

        /// <summary>
        ///     Toggles the visibility state of Quotations and Codings both present and not.
        /// </summary>
        private void ShowAllQuotations_Execute()
        {
            // DocumentViewerHost is not null-checked here, so a host must be present. Viewers
            // other than TextDocumentViewer3 are ignored.
            if (DocumentViewerHost.DocumentViewer is TextDocumentViewer3 viewer)
            {
                viewer.ShowAllQuotations = !viewer.ShowAllQuotations;
            }
        }

        /// <summary>
        /// Chooses cut, copy and paste commands and extra context menu items based on the viewer's
        /// edit mode, then reports them to the session's CutCopyPasteManager. It runs whenever
        /// IsDocumentLoaded changes.
        /// </summary>
        internal void InstallCutCopyPasteCommands()
        {
            // For other viewer types, the current commands stay as they are and the manager is not
            // updated.
            if (!(DocumentViewerHost.DocumentViewer is TextDocumentViewer3 viewer))
            {
                return;
            }

            // In edit mode, the rich edit control's own clipboard commands are used so that
            // editing operations act on the document content.
            if (viewer.IsInEditMode)
            {
                // Requires the WPF rich edit control. If it is anything else, the method returns
                // without updating the commands or the manager.
                if (!(viewer.RichEditControl is DevExpress.Xpf.RichEdit.RichEditControl cntrl))
                {
                    return;
                }

                CutCommand = cntrl.CommandProvider.Cut;
                CopyCommand = cntrl.CommandProvider.Copy;
                PasteCommand = cntrl.CommandProvider.Paste;

                // Builds the paste-related menu items in this order: ordinary paste, paste as
                // plain text (a viewer command), then paste special.
                var l = new List<MenuItem>();
                var mi = new MenuItem();
                mi.Header = UiStrings.Global__Paste;
                mi.Command = cntrl.CommandProvider.Paste;
                l.Add (mi);

                mi = new MenuItem();
                mi.Header = UiStrings.Global__Paste_Plain_Text;
                mi.Command = viewer.Commands.PasteClearTextCommand;
                l.Add (mi);

                mi = new MenuItem();
                mi.Header = UiStrings.Global__Paste_Special;
                mi.Command = cntrl.CommandProvider.PasteSpecial;
                l.Add (mi);

                // The list replaces any previous items, so switching modes never accumulates
                // duplicate entries.
                this.ContextMenuItems = l;
            }
            else
            {
                // In read-only mode, copy uses the selection-to-clipboard command, cut and paste
                // get new DefaultCutCopyPasteCommand instances, and the extra menu items are
                // cleared.
                CopyCommand = CopySelectionToClipboardCommand;
                CutCommand = new DefaultCutCopyPasteCommand();
                PasteCommand = new DefaultCutCopyPasteCommand();
                this.ContextMenuItems = new List<MenuItem>();
            }

            // Both branches end here, registering this business logic as the owner of the chosen
            // commands and menu items.
            DocumentViewerHost.Session.CutCopyPasteManager
                              .UpdateCommands(this, CutCommand, CopyCommand, PasteCommand, this.ContextMenuItems);
        }

        /// <summary>
        /// In edit mode, the base behavior of selecting a contextual ribbon tab is skipped;
        /// otherwise the base behavior runs unchanged.
        /// </summary>
        protected override void SelectContextualRibbonTabWorker()
        {
            if (DocumentViewerHost?.DocumentViewer is TextDocumentViewer3 v && v.IsInEditMode)
                return;

            base.SelectContextualRibbonTabWorker();
        }

        /// <summary>
        ///     ReceivesNotification from the document overlay that a key stroke was received never processed by the framework
        ///     because the document is not interactable.
        ///     We take this key stroke and throw it back as if the base document received it.
        /// </summary>
        protected override void OnDocumentOverlayPropogateKeyDownToViewer (object sender, KeyEventArgs e)
        {
            // Does nothing if there is no document control to receive the key or if another
            // handler already handled the event.
            if ((DocumentViewerHost?.DocumentViewer as ITextDocumentViewer3)?.DocumentControl == null || e.Handled)
            {
                return;
            }

            // The same KeyEventArgs object is reused. It is relabeled as a PreviewKeyDown raised
            // from the sender, which is focused first so that the re-raised event starts where
            // keyboard focus now is.
            if (sender is UIElement element)
            {
                e.RoutedEvent = UIElement.PreviewKeyDownEvent;
                e.Source = sender;
                element.Focus();
                element.RaiseEvent(e);
            }
        }
    }
}
