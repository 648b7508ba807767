using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Documents
{
    /// <summary>
    /// The business logic that the standard document viewers share: printing, export, the debug
    /// toolbar, the context menus of quotations and of the free selection, and the AI tools for the
    /// open document. Viewers override what their document type does differently.
    /// </summary>
    public class StandardDocumentBusinessLogic : DocumentBusinessLogic
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private bool _IsInDebugMode;

        /// <summary>
        /// A viewer whose text can be expanded by repeated clicks (word, sentence, paragraph…)
        /// implements this to tell the business logic the text location under the mouse.
        /// </summary>
        /// <typeparam name="T">The viewer's text location type.</typeparam>
        public interface ITextDoubleClickClient<T> where T : class, ILocation
        {
            /// <summary>
            /// Gets the text location at the specified point, or null when there is no text.
            /// </summary>
            T GetLocationFromPosition(Point position);

            /// <summary>
            /// The location that the last double click selected.
            /// </summary>
            T LastTextDoubleClickLocation { get; set; }

            /// <summary>
            /// The scope that the last double click expanded the selection to.
            /// </summary>
            ExpansionType CurrentTextDoubleClickExpansionScope { get; set; }
        }

        /// <summary>
        /// Initializes a <see cref="StandardDocumentBusinessLogic"/> for the specified host.
        /// </summary>
        public StandardDocumentBusinessLogic(DocumentViewerHost documentViewerHost) : base(documentViewerHost)
        {
            PrintCommand = this.CreatePropertyObserverCommand(PrintCommand_CanExecute, PrintCommand_Executed, s => s.DocumentViewerHost, h => h.Source);
            ExportDocumentCommand = this.CreatePropertyObserverCommand(ExportDocument_CanExecute, ExportDocument_Executed, s => s.DocumentViewerHost, h => h.Source);
            ToggleDebugToolbarCommand = new ObserverCommand((sender, e) => e.CanExecute = true, (sender, e) => ToogleDebugToolbar_Execute());
        }

        #region Commands

        /// <summary>
        /// Prints the open document.
        /// </summary>
        public ICommand PrintCommand { get; protected set; }

        /// <summary>
        /// Exports the content of the open document to a file.
        /// </summary>
        public ICommand ExportDocumentCommand { get; protected set; }

        /// <summary>
        /// Shows or hides the debug toolbar.
        /// </summary>
        public ICommand ToggleDebugToolbarCommand { get; protected set; }

        /// <summary>
        /// Whether the debug toolbar is shown.
        /// </summary>
        public bool IsInDebugMode
        {
            get => _IsInDebugMode;
            set
            {
                if (_IsInDebugMode == value)
                {
                    return;
                }

                _IsInDebugMode = value;
                OnPropertyChanged(nameof(IsInDebugMode));
            }
        }

        private void PrintCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = DocumentViewerHost?.Source is Document;
        }

        /// <summary>
        /// Prints the open document through the <see cref="DocumentPrintService"/>, laid out as the
        /// host shows it.
        /// </summary>
        protected virtual void PrintCommand_Executed(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            if (DocumentViewerHost?.Source == null)
            {
                return;
            }

            var parameters = new DocumentPrintService.Parameters
            {
                Source = DocumentViewerHost.Source,
                Session = DocumentViewerHost.Session,
                UiService = DocumentViewerHost.UiService,
                Dispatcher = DocumentViewerHost.Dispatcher,
                LayoutParameters = new DocumentLayoutSettings(DocumentViewerHost, false)
            };

            DocumentPrintService.Execute(DocumentViewerHost.Session, parameters);
        }

        private void ExportDocument_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            e.CanExecute = CanExportDocument();
        }

        /// <summary>
        /// Whether the open document has content that can be exported.
        /// </summary>
        protected virtual bool CanExportDocument()
        {
            return DocumentViewerHost?.Source?.Medium?.CurrentContentHandle != null;
        }

        /// <summary>
        /// Asks for a file name and writes the content of the open document to it.
        /// </summary>
        protected virtual void ExportDocument_Executed(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            var source = DocumentViewerHost?.Source;
            var contentHandle = source?.Medium?.CurrentContentHandle;
            if (contentHandle == null)
            {
                return;
            }

            var contentAccess = DocumentViewerHost.Session.GetContentReadAccess(contentHandle);
            if (contentAccess == null)
            {
                return;
            }

            string fileName = DocumentViewerHost.UiService.AskForSaveFileName(new SaveFilenNameParameters { EntityName = source.Name });
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            contentAccess.WithExistingReadableFileDo(file => file.CopyTo(fileName, true));
            Log.Info("Document exported to {0}".NlsNeutral(), fileName);
        }

        /// <summary>
        /// Whether text retrieval (search, word lists, concepts…) works on the open document.
        /// </summary>
        protected virtual bool DocumentSupportsRetrieval()
        {
            return DocumentContainsText();
        }

        /// <summary>
        /// Shows or hides the debug toolbar.
        /// </summary>
        public virtual void ToogleDebugToolbar_Execute()
        {
            IsInDebugMode = !IsInDebugMode;
        }

        /// <summary>
        /// Opens the AI tool of the given strategy for the open document.
        /// </summary>
        protected void OpenAITool<T>() where T : AIToolStrategy
        {
            var document = DocumentViewerHost?.Document;
            if (document == null)
            {
                return;
            }

            OpenAIToolService<T>.Execute(DocumentViewerHost.Session, new List<Document> { document });
        }

        /// <summary>
        /// Selects the text under a double click: a double click selects the word, a triple click the
        /// sentence and further clicks the paragraph. Single clicks select nothing.
        /// </summary>
        protected static void HandleTextDoubleClick<TClient, TLocation>(TClient client, Point position, HashSet<AnnotationGroup> groups, int clickCount, bool finalClick)
            where TClient : StandardDocumentBusinessLogic, ITextDoubleClickClient<TLocation>
            where TLocation : class, ILocation
        {
            if (client == null || clickCount < 2 || !finalClick)
            {
                return;
            }

            ITextDoubleClickClient<TLocation> textClient = client;
            TLocation location = textClient.GetLocationFromPosition(position);
            if (location == null || client.DocumentViewerHost?.Session is not ProjectSession session)
            {
                return;
            }

            ExpansionType scope = clickCount == 2 ? ExpansionType.Word : clickCount == 3 ? ExpansionType.Sentence : ExpansionType.Paragraph;
            var result = TextualLocationExpansionService.Execute(session, new TextualLocationExpansionService.Parameters
            {
                Location = location,
                Medium = client.DocumentViewerHost.Source?.Medium,
                ExpansionType = scope
            });
            if (!result.WasExecuted || result.Result == null)
            {
                return;
            }

            textClient.LastTextDoubleClickLocation = location;
            textClient.CurrentTextDoubleClickExpansionScope = scope;
            client.SelectFreeLocation(result.Result);
        }

        #endregion

        #region Context menus

        /// <summary>
        /// A single quotation or the free selection gets its own menu; several groups get the menu
        /// of their quotations.
        /// </summary>
        public override ContextMenu GetContextMenu(IEnumerable<AnnotationGroup> annotationGroups, bool asSubMenu)
        {
            var groups = annotationGroups?.ToList();
            if (groups != null && groups.Count == 1)
            {
                switch (groups[0])
                {
                    case QuotationAnnotationGroup quotationGroup:
                        return CreateQuotationContextMenu(quotationGroup);
                    case SelectionAnnotationGroup selectionGroup:
                        return CreateSelectionContextMenu(selectionGroup);
                }
            }

            return base.GetContextMenu(groups, asSubMenu);
        }

        /// <summary>
        /// Creates the context menu of a quotation.
        /// </summary>
        protected virtual ContextMenu CreateQuotationContextMenu(QuotationAnnotationGroup group)
        {
            return base.GetContextMenu(new AnnotationGroup[] { group }, false);
        }

        /// <summary>
        /// Creates the context menu of the free selection: create a quotation, code it, code in vivo,
        /// copy it.
        /// </summary>
        protected virtual ContextMenu CreateSelectionContextMenu(SelectionAnnotationGroup group)
        {
            var menu = new ContextMenu();
            menu.Items.Add(MenuItemHelper.CreateFreeQuotationMenuItem(CreateFreeQuotationCommand));
            menu.Items.Add(MenuItemHelper.ApplyCodesMenuItem(CodingCommand));
            menu.Items.Add(MenuItemHelper.CodeInVivoMenuItem(CodeInVivoCommand));
            menu.Items.Add(MenuItemHelper.QuickCodingMenuItem(QuickCodingCommand));
            menu.Items.Add(new Separator());
            menu.Items.Add(MenuItemHelper.CopyMenuItem(CopySelectionToClipboardCommand));
            return menu;
        }

        #endregion

        #region DocumentBusinessLogic

        /// <summary>
        /// Edits the comment of the entity in the comment editor.
        /// </summary>
        public override void EditComment(Entity entity)
        {
            if (entity == null)
            {
                return;
            }

            RENVETIX.ElsaTia.UI.Controls.CommentaryControl.EditComment(entity, DocumentViewerHost.Session, DocumentViewerHost.UiService);
        }

        /// <summary>
        /// The standard viewers edit comments in the comment editor; the popover's position is not used.
        /// </summary>
        public override void EditCommentInPopover(Entity entity, Rect relativeToRectangle, ICommand actionButtonCommand, UiString actionButtonHeading)
        {
            EditComment(entity);
        }

        /// <summary>
        /// Merged quotations take the bounds that cover all of them.
        /// </summary>
        protected override LocationMergeMode GetQuotationsMergeMode(IReadOnlyCollection<Quotation> sourceQuotations, Quotation targetQuotation)
        {
            return LocationMergeMode.Boundary;
        }

        /// <summary>
        /// The standard document has no text of its own to iterate.
        /// </summary>
        public override ITextIteratorPromise GetTextualContentIteratorPromise(ILocation location)
        {
            return null;
        }

        /// <summary>
        /// Creates a quotation at the free selection in the document's default layer.
        /// </summary>
        public override CreateQuotationAction GetCreateQuotationAction()
        {
            var location = DocumentViewerHost?.AnnotationManager?.FreeSelection?.Location;
            var layer = DocumentViewerHost?.Source?.DefaultLayer();
            if (location == null || location.IsEmpty || layer == null)
            {
                return null;
            }

            return new CreateQuotationAction((ProjectSession)DocumentViewerHost.Session, layer, GetLocationPromise(location), GetTextualContentIteratorPromise(location));
        }

        /// <summary>
        /// The standard document has no text positions to move between: the location stays.
        /// </summary>
        public override ILocation GetNearestLocationByDirection(ILocation location, Direction direction, SelectionAffinity selectionAffinity)
        {
            return location;
        }

        /// <summary>
        /// The standard document has no pages to move between: the location stays.
        /// </summary>
        public override ILocation PageDown(ILocation location)
        {
            return location;
        }

        /// <summary>
        /// The standard document has no pages to move between: the location stays.
        /// </summary>
        public override ILocation PageUp(ILocation location)
        {
            return location;
        }

        /// <summary>
        /// The standard document shows all of its content.
        /// </summary>
        public override bool WillNewLocationBeVisible(ITextLocation newLocation)
        {
            return true;
        }

        #endregion
    }
}
