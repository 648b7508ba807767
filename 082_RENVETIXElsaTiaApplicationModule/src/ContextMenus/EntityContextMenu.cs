/*
 * Builds the right-click menu for a selection of project entities. The static Menu factory picks a
 * subclass by the main entity type, or for groups by the type of their entries, and constructs it
 * with the session, the UI service and the CreateContextMenuService parameters. It then asks that
 * instance for its generic or its standard ContextMenu. Construction copies the parameter flags
 * and creates the commands, each pairing an availability check with an action. Nearly every check
 * and action starts from the same session-state test and the same filtering of SelectedItems by
 * ItemEntityType, so they agree on what counts as the selection. Subclasses supply the menus and
 * fill in virtual hooks such as HasAnyText, DuplicateAction, OpenNewGroupService and
 * RemoveFromGroup, whose base versions do nothing or return empty results.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels;
using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.Views;
using RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Folders;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using AtlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    /// <summary>
    /// Menu creates a new instance on each call, so the cached delete and AI summary answers
    /// describe the selection passed to that call.
    /// </summary>
    public abstract class EntityContextMenu : INotifyPropertyChanged
    {
        /// <summary>
        /// Public and assigned in the constructor; IsSessionValid still tests it for null before
        /// reading State.
        /// </summary>
        public ProjectUiSession Session = null!;
        /// <summary>
        /// UI service used for dialogs and work units; the Menu factory passes parameters.UiService
        /// here.
        /// </summary>
        public IUiService UiService = null!;
        /// <summary>
        /// _CanAISummary holds the HasAnyText answer and _CanAISummaryCache marks it as computed;
        /// see CanAISummary.
        /// </summary>
        private bool _CanAISummary, _CanAISummaryCache;
        /// <summary>
        /// Cached result of CanDelete, shared by DeleteCommand_CanExecute and DeleteDisabledReason
        /// so the delete check runs once per instance; _CanDeleteAndReasonCache marks it as filled.
        /// </summary>
        private (bool IsValid, string? Reason) _CanDeleteAndReason;
        private bool _CanDeleteAndReasonCache;
        /// <summary>
        /// Chosen by GetContextMenu: the generic menu when parameters.IsGeneric is set, the
        /// standard one otherwise.
        /// </summary>
        protected abstract ContextMenu GetGenericContextMenu();
        protected abstract ContextMenu GetStandardContextMenu();

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the handler to a local first means a handler removed on another thread
            // between the null test and the call cannot cause a null dereference.
            PropertyChangedEventHandler? emitter = PropertyChanged;
            emitter?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raw selection as given to the constructor; GetEntities filters it by ItemEntityType
        /// before any command uses it.
        /// </summary>
        protected IReadOnlyCollection<Entity>? SelectedItems { get; set; }

        /// <summary>
        /// Second selection; only the create and remove group logic reads it, through
        /// GetSecondaryEntities.
        /// </summary>
        private IReadOnlyCollection<Entity>? SelectedSecondaryItems { get; set; }

        /// <summary>
        /// True in subclasses whose primary selection is groups; it swaps which selection is
        /// treated as the groups in the create and remove group logic.
        /// </summary>
        protected virtual bool IsGroup => false;

        /// <summary>
        /// Entity type this menu acts on; the selection filters keep entities of this type, groups
        /// whose entries are of it and, in the primary selection, folders holding it. The base
        /// value Undefined also turns off the extra folder lookup in GetEntitiesForNewFolder.
        /// </summary>
        protected virtual EntityType ItemEntityType => EntityType.Undefined;

        /// <summary>
        /// These flags come straight from the creation parameters; among them the base class reads
        /// only IsGeneric.
        /// </summary>
        protected bool HasRemoveCoding { get; private set; }

        protected bool HasTextualContent { get; private set; }

        protected bool IsAnnotation { get; private set; }

        protected bool HasShowInManager { get; private set; }

        protected bool HasOpenInCoocTableSync { get; private set; }

        private bool IsGeneric { get; set; }

        protected FloatingPosition? FloatingPositionForPopover { get; set; }

        /// <summary>
        /// Callback invoked with (new entities, source entities) after Duplicate or New Folder from
        /// Selection.
        /// </summary>
        protected Action<IReadOnlyList<Entity>, IReadOnlyList<Entity>>? ShowEntities { get; private set; }

        /// <summary>
        /// The parameter values are copied before CreateCommands runs, so the command checks can
        /// already read them.
        /// </summary>
        public EntityContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity>? items, IReadOnlyCollection<Entity>? secondaryItems, RENVETIX.ElsaTia.UI.Services.CreateContextMenuService.Parameters parameters)
        {
            Session = session;
            UiService = uiService;
            SelectedItems = items;
            SelectedSecondaryItems = secondaryItems;
            ShowEntities = parameters.ShowEntities;
            HasRemoveCoding = parameters.HasRemoveCoding;
            IsGeneric = parameters.IsGeneric;
            HasTextualContent = parameters.HasTextualContent;
            IsAnnotation = parameters.IsAnnotation;
            HasShowInManager = parameters.HasShowInManager;
            HasOpenInCoocTableSync = parameters.HasOpenInCoocTableSync;
            FloatingPositionForPopover = parameters.FloatingPositionForPopover;
            // CreateCommands is virtual and runs here, from the base constructor, before any
            // derived constructor body; an override must not depend on fields the derived
            // constructor sets.
            CreateCommands();
        }

        /// <summary>
        /// Each command is built from its check and action methods; the ones built from a single
        /// method, such as CreateGroupFromSelectedCommand, get no check here. Analysis commands
        /// take the getAll flag, retrieval takes (category, getAll) and co-occurrence takes the
        /// selection type.
        /// </summary>
        protected virtual void CreateCommands()
        {
            OpenManagerCommand = new GenericCommand(OpenManagerCommand_CanExecute, OpenManagerCommand_Execute);
            OpenNetworkViewCommand = new GenericCommand(OpenNetworkViewCommand_CanExecute, OpenNetworkViewCommand_Execute);
            EditItemCommentCommand = new GenericCommand(EditItemCommentCommand_CanExecute, EditItemCommentCommand_Execute);
            CopyCommand = new GenericCommand(CopyCommand_CanExecute, CopyCommand_Execute);
            RenameCommand = new GenericCommand(RenameCommand_CanExecute, RenameCommand_Execute);
            DeleteCommand = new GenericCommand(DeleteCommand_CanExecute, DeleteCommand_Execute);
            CreateGroupFromSelectedCommand = new GenericCommand(CreateGroupFromSelectedCommand_Execute);
            RemoveFromGroupCommand = new GenericCommand(RemoveFromGroupCommand_Execute);
            OpenRetrievalToolCommand = new GenericCommand<(RetrievalCategory, bool)>(SelectAnyTextDocumentOrCodeCommand_CanExecute, OpenRetrievalTool_Execute);
            WordCruncherCommand = new GenericCommand<bool>(WordCruncherCommand_CanExecute, WordCruncherCommand_Execute);
            ConceptsCommand = new GenericCommand<bool>(CanOpenAnalysisTool, ConceptsCommand_Execute);
            OpinionMiningCommand = new GenericCommand<bool>(CanOpenAnalysisTool, OpinionMiningCommand_Execute);
            OpenAISummaryCommand = new GenericCommand<bool>(OpenAISummaryCommand_CanExecute, OpenAISummaryCommand_Execute);
            OpenInCoocTableCommand = new GenericCommand<CodeCoocurrenceSelectionType>(OpenInCoocTable_CanExecute, OpenInCoocTable_Execute);
            OpenInCodeDocumentTableCommand = new GenericCommand<bool>(OpenInCodeDocumentTable_CanExecute, OpenInCodeDocumentTable_Execute);
            ShowQuotationsCommand = new GenericCommand(SelectSingleCommand_CanExecute, ShowQuotationsCommand_Execute);
            CreateNewGroupCommand = new GenericCommand<EntityType>(CreateNewGroupCommand_Execute);
            DuplicateCommand = new GenericCommand(DuplicateCommand_CanExecute, DuplicateCommand_Execute);
            CreateFolderCommand = new GenericCommand(CreateFolderCommand_Execute);
            NewFolderFromSelectionCommand = new GenericCommand(SelectAnyCommand_CanExecute, NewFolderFromSelectionCommand_Execute);
        }

        private bool IsSessionValid()
        {
            // Commands act only while the session exists and is in the Normal state.
            return Session != null && Session.State == SessionState.Normal;
        }

        /// <summary>
        /// Filters the primary selection to the entities this menu handles. For ItemEntityType Tag,
        /// a selection of [tag A, document D, group G with EntryType Tag, folder F with ContentType
        /// Document] yields [A, G]. Returns null only when there is no selection at all; it can
        /// return an empty list.
        /// </summary>
        private List<Entity>? GetEntities()
        {
            IReadOnlyCollection<Entity>? items = SelectedItems;
            if (items == null) return null;
            return items.Where(m =>
            {
                if (m.EntityType == EntityType.Group)
                    return ((Group) m).EntryType == ItemEntityType;
                // A folder passes if it holds ItemEntityType content, or if the menu itself is for
                // folders.
                if (m.EntityType == EntityType.Folder)
                    return ((Folder) m).ContentType == ItemEntityType || m.EntityType == ItemEntityType;
                return m.EntityType == ItemEntityType;
            }).ToList();
        }
        /// <summary>
        /// Same filter as GetEntities for the second selection but without the folder case, so
        /// folders there are dropped unless ItemEntityType is Folder.
        /// </summary>
        private List<Entity>? GetSecondaryEntities()
        {
            IReadOnlyCollection<Entity>? items = SelectedSecondaryItems;
            if (items == null) return null;
            return items.Where(m =>
            {
                if (m.EntityType == EntityType.Group)
                    return ((Group) m).EntryType == ItemEntityType;
                return m.EntityType == ItemEntityType;
            }).ToList();
        }
        /// <summary>
        /// Returns null rather than an empty list when the session is not Normal or nothing
        /// matches, so callers only need a null test; the Any() checks that follow it are extra
        /// guards.
        /// </summary>
        protected List<Entity>? CheckIfAnySelected()
        {
            var entities = GetEntities();
            if (IsSessionValid() && entities != null && entities.Any())
            {
                return entities;
            }
            return null;
        }
        /// <summary>
        /// Succeeds only when exactly one entity survives the type filter; the optional query is
        /// applied after that count. So a query that rejects the one entity gives null, and two
        /// matching entities give null even if only one would pass the query.
        /// </summary>
        protected Entity? CheckIfSingleSelected(Func<Entity, bool>? query = null)
        {
            Entity? selection = null;
            var entities = GetEntities();
            if (IsSessionValid() && entities != null && entities.Count == 1)
            {
                if (query != null)
                    entities = entities.Where(query).ToList();
                if (entities.Any())
                    selection = entities[0];
            }
            return selection;
        }
        /// <summary>
        /// Asks the extraction services for the formats available at the quotation's location in
        /// its medium, takes the first image or icon format and extracts it. The bitmap is put on
        /// the data object only when one comes back; otherwise the data object is left unchanged.
        /// </summary>
        private void CopyBitmapToClipboard(Quotation quotation, System.Windows.DataObject dataObject)
        {
            var parameters = new MediaContentExtractionQueryFormatsService.Parameters(quotation.Document.Medium, quotation.Location);
            var formats = MediaContentExtractionQueryFormatsService.Execute(Session, parameters).Result;
            var dataFormat = formats?.Where(m =>
                m.BaseType is MediaContentExtractionFormatType.Image or MediaContentExtractionFormatType.Icon)
                .FirstOrDefault();

            var srvParameters = new MediaContentExtractionService.Parameters(dataFormat);

            var srvResult = MediaContentExtractionService.Execute(Session, srvParameters).Result;
            if (srvResult.Bitmap != null)
            {
                var bitmap = srvResult.Bitmap;
                dataObject.SetData(System.Windows.DataFormats.Bitmap, bitmap);
            }
        }

        /// <summary>
        /// Logs a telemetry event, then opens the focus group coding dialog with only the text
        /// documents from the given list; non-text documents are dropped without notice.
        /// </summary>
        protected void PerformFocusGroupAutoCoding(List<Document> documents)
        {
            ITelemetry.TrackEvent("Feature.Search.FocusGroupCoding");
            var vwFocusGroupAutoCoding = new FocusGroupdataAutoCodingDialog(new FocusGroupdataAutoCodingViewModel(Session, UiService)
            {
                Documents = documents.Where(doc => doc.IsTextDocument).ToList()
            });
            if (vwFocusGroupAutoCoding != null)
            {
                var title = UiStrings.Global__Focus_Group_Coding.UiString();
                var dialog = AtlasDialog.ContentDefinedDialog(vwFocusGroupAutoCoding, title);
                UiService.ShowDialog(dialog);
            }
        }

        /// <summary>
        /// True when any quotation of the tag, read from AllQueryElements, lies in plain text or
        /// PDF text.
        /// </summary>
        protected bool HasTextQuotations(Tag tag)
        {
            return tag.AllQueryElements.Any(quotation => IsTextQuotation(quotation));
        }

        private bool IsTextQuotation(Quotation quotation)
        {
            // A null location counts as non-text.
            return quotation.Location != null && (quotation.Location is TextLocation || quotation.Location is PDFTextLocation);
        }

        /// <summary>
        /// Yields the single selected entity, or null when the selection is not exactly one
        /// matching entity.
        /// </summary>
        protected Entity? HasLinksMenu => CheckIfSingleSelected();

        #region Selections

        /// <summary>
        /// Availability for commands that accept one or more matching entities.
        /// </summary>
        protected bool SelectAnyCommand_CanExecute()
        {
            var selected = CheckIfAnySelected();
            return selected != null && selected.Any();
        }

        /// <summary>
        /// Availability for commands that need exactly one matching entity.
        /// </summary>
        protected bool SelectSingleCommand_CanExecute()
        {
            var selected = CheckIfSingleSelected();
            return selected != null;
        }

        #endregion Selections

        #region Open Item in Manager
        public GenericCommand OpenManagerCommand { get; private set; } = null!;
        /// <summary>
        /// Always enabled in the base, while OpenManagerCommand_Execute does nothing unless a
        /// subclass overrides it.
        /// </summary>
        protected virtual bool OpenManagerCommand_CanExecute()
        {
            return true;
        }

        protected virtual void OpenManagerCommand_Execute()
        {
        }
        #endregion Open Item in Manager

        #region Open Selected Items in Network View
        public GenericCommand OpenNetworkViewCommand { get; private set; } = null!;
        protected virtual bool OpenNetworkViewCommand_CanExecute()
        {
            return SelectAnyCommand_CanExecute();
        }
        private void OpenNetworkViewCommand_Execute()
        {
            // Passes the result of the overridable GetEntitiesForNetworkView, which is the
            // filtered selection in the base and may be null.
            CommonCommands.OpenInNetworkView(Session, UiService, GetEntitiesForNetworkView());
        }
        protected virtual List<Entity>? GetEntitiesForNetworkView()
        {
            return CheckIfAnySelected();
        }
        #endregion Open Selected Items in Network View
        #region Edit Item Comment
        public GenericCommand EditItemCommentCommand { get; private set; } = null!;
        protected virtual bool EditItemCommentCommand_CanExecute()
        {
            return SelectSingleCommand_CanExecute();
        }
        private void EditItemCommentCommand_Execute()
        {
            
            // If the selection no longer holds exactly one matching entity, null is passed on to
            // EditComment.
            CommonCommands.EditComment(Session, UiService, CheckIfSingleSelected());
        }

        #endregion Edit Item Comment

        #region List Quotations

        /// <summary>
        /// Parameter tuple: Item1 picks the retrieval category, Item2 is the getAll flag that the
        /// analysis commands also take.
        /// </summary>
        public GenericCommand<(RetrievalCategory, bool)> OpenRetrievalToolCommand { get; private set; } = null!;

        /// <summary>
        /// Retrieval and analysis availability both come down to HasAnyText with isAISummary false.
        /// The base HasAnyText returns false, so these commands stay disabled unless a subclass
        /// overrides it or the Can methods.
        /// </summary>
        private bool SelectAnyTextDocumentOrCodeCommand(bool getAll)
        {
            return HasAnyText(getAll, false);
        }

        private bool SelectAnyTextDocumentOrCodeCommand_CanExecute((RetrievalCategory, bool) parameter)
        {
            return CanOpenRetrievalTool(parameter.Item2);
        }

        protected virtual bool CanOpenRetrievalTool(bool getAll)
        {
            return SelectAnyTextDocumentOrCodeCommand(getAll);
        }

        private void OpenRetrievalTool_Execute((RetrievalCategory, bool) parameters)
        {
            // Retrieval and analysis tools open into the active primary region; when there is
            // none, the command does nothing.
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;
            if (region == null) return;
            OpenRetrievalTool(parameters.Item1, parameters.Item2, region);
        }

        /// <summary>
        /// Empty in the base; the category and getAll flag come from the command parameter tuple.
        /// </summary>
        protected virtual void OpenRetrievalTool(RetrievalCategory category, bool getAll, IPrimaryRegion region)
        {

        }

        #endregion

        #region WordCruncher Document(s)
        public GenericCommand<bool> WordCruncherCommand { get; private set; } = null!;
        protected virtual bool WordCruncherCommand_CanExecute(bool getAll)
        {
            return CanOpenAnalysisTool(getAll);
        }

        protected virtual bool CanOpenAnalysisTool(bool getAll)
        {
            return SelectAnyTextDocumentOrCodeCommand(getAll);
        }

        /// <summary>
        /// isAISummary separates the AI summary check (true, from CanAISummary) from the retrieval
        /// and analysis checks (false).
        /// </summary>
        protected virtual bool HasAnyText(bool getAll, bool isAISummary)
        {
            return false;
        }

        private void WordCruncherCommand_Execute(bool getAll)
        {
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;
            if (region == null) return;
            // With getAll an empty entity list is sent instead of GetWordCruncherEntities; the
            // scope classification is sent either way.
            if (getAll)
            {
                OpenWordCruncherService.OpenWordCruncher(Session, region, GetScopeClassification, new List<Entity>());
            }
            else
            {
                OpenWordCruncherService.OpenWordCruncher(Session, region, GetScopeClassification, GetWordCruncherEntities(getAll));
            }
        }

        /// <summary>
        /// Scope handed to the word cruncher, concepts and opinion mining services; subclasses can
        /// replace the Default value.
        /// </summary>
        protected virtual ScopeClassification GetScopeClassification
        {
            get { return ScopeClassification.Default; }
        }

        /// <summary>
        /// The base returns an empty list, the same one the getAll branch sends, so selection-based
        /// analysis needs an override here.
        /// </summary>
        protected virtual List<Entity> GetWordCruncherEntities(bool getAll)
        {
            return new List<Entity>();
        }

        #endregion

        #region Concepts
        public GenericCommand<bool> ConceptsCommand { get; private set; } = null!;
        /// <summary>
        /// Same flow as WordCruncherCommand_Execute, handing the entities to ConceptService
        /// instead.
        /// </summary>
        private void ConceptsCommand_Execute(bool getAll)
        {
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;
            if (region == null) return;
            if (getAll)
            {
                ConceptService.Execute(Session, new List<Entity>(), GetScopeClassification, region);
            }
            else
            {
                var entities = GetWordCruncherEntities(getAll);
                ConceptService.Execute(Session, entities, GetScopeClassification, region);
            }
        }

        #endregion

        #region Opinion Mining

        public GenericCommand<bool> OpinionMiningCommand { get; private set; } = null!;

        /// <summary>
        /// Same flow again, handing the entities to OpinionMiningService.
        /// </summary>
        private void OpinionMiningCommand_Execute(bool getAll)
        {
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;
            if (region == null) return;
            if (getAll)
            {
                OpinionMiningService.Execute(Session, new List<Entity>(), GetScopeClassification, region);
            }
            else
            {
                var entities = GetWordCruncherEntities(getAll);
                OpinionMiningService.Execute(Session, entities, GetScopeClassification, region);
            }
        }

        /// <summary>
        /// Computes HasAnyText(getAll, true) on the first call and returns that answer on every
        /// later call; later calls get the cached answer even if they pass a different getAll.
        /// </summary>
        public bool CanAISummary(bool getAll)
        {
            if (!_CanAISummaryCache)
            {
                _CanAISummary = HasAnyText(getAll, true);
                _CanAISummaryCache = true;
            }

            return _CanAISummary;
        }

        public GenericCommand<bool> OpenAISummaryCommand { get; private set; } = null!;

        private bool OpenAISummaryCommand_CanExecute(bool getAll)
        {
            return CanAISummary(getAll);
        }

        private void OpenAISummaryCommand_Execute(bool getAll)
        {
            OpenAISummary(getAll);
        }

        /// <summary>
        /// Empty in the base; reached only when CanAISummary has allowed the command.
        /// </summary>
        protected virtual void OpenAISummary(bool getAll)
        {
        }

        #endregion

        #region Co-Occurrences
        public GenericCommand<CodeCoocurrenceSelectionType> OpenInCoocTableCommand { get; private set; } = null!;
        /// <summary>
        /// Only tag and folder menus can enable this. All is always enabled; RadioButtonToCross
        /// needs at least two filtered entities and the other selection types at least one. For
        /// example, one selected code enables a non-cross type but not RadioButtonToCross.
        /// </summary>
        private bool OpenInCoocTable_CanExecute(CodeCoocurrenceSelectionType selectionType)
        {
            if (ItemEntityType == EntityType.Tag || ItemEntityType == EntityType.Folder)
            {
                if (selectionType == CodeCoocurrenceSelectionType.All) return true;
                var selected = CheckIfAnySelected();
                if (selected != null && selected.Any())
                {
                    if (selectionType == CodeCoocurrenceSelectionType.RadioButtonToCross)
                        return selected.Count > 1;
                    return selected.Count > 0;
                }
            }
            return false;
        }
        private void OpenInCoocTable_Execute(CodeCoocurrenceSelectionType selectionType)
        {
            if (selectionType == CodeCoocurrenceSelectionType.All)
            {
                // All ignores the selection and sends every top-level code of the project, meaning
                // each tag with no parent.
                var codes = Session.Project!.Tags.Where(tag => tag.Parent == null).ToList();
                OpenCodeCoocurenceTableService.Execute(Session, selectionType, codes);
                return;
            }
            var selected = CheckIfAnySelected();
            if (selected != null && selected.Any())
            {
                // Only codes and code folders are passed on, but the count checks below use the
                // whole filtered selection, tag groups included.
                var codes = selected.OfType<Tag>().ToList();
                var folders = selected.OfType<Folder>().Where(f => f.ContentType == EntityType.Tag).ToList();
                if (selectionType == CodeCoocurrenceSelectionType.RadioButtonToCross)
                {
                    if (selected.Count < 2) return;
                }
                else
                {
                    if (selected.Count < 1) return;
                }
                OpenCodeCoocurenceTableService.Execute(Session, selectionType, codes, folders);
            }
        }
        #endregion
        #region Codes x Documents
        public GenericCommand<bool> OpenInCodeDocumentTableCommand { get; private set; } = null!;
        private bool OpenInCodeDocumentTable_CanExecute(bool getAll)
        {
            // The all variant is always enabled; the project-wide list is only checked when the
            // command runs.
            if (getAll)
                return true;
            var selected = CheckIfAnySelected();
            if (selected != null && selected.Any())
                return true;
            return false;
        }
        private void OpenInCodeDocumentTable_Execute(bool getAll)
        {
            List<Entity>? selected;
            if (getAll)
            {
                // ProjectEntities is null in the base, so the all variant opens nothing unless a
                // subclass supplies the list.
                selected = ProjectEntities;
            }
            else
            {
                selected = CheckIfAnySelected();
            }

            if (selected != null && selected.Any())
                OpenCodeDocumentTableService.Execute(Session, selected);
        }
        /// <summary>
        /// The base value is null; OpenInCodeDocumentTable_Execute tests for it before use.
        /// </summary>
        protected virtual List<Entity> ProjectEntities => null!;
        #endregion
        #region Codings
        public GenericCommand CopyCommand  { get; private set; } = null!;
        protected virtual bool CopyCommand_CanExecute()
        {
            return SelectAnyCommand_CanExecute();
        }

        private void CopyCommand_Execute()
        {
            // GetEntitiesToCopy is the filtered selection in the base; ClipboardHelper is called
            // only when it is non-empty.
            var entities = GetEntitiesToCopy();
            if (entities != null && entities.Any())
            {
                ClipboardHelper.CopyToClipboard(entities, Session);
            }
        }

        protected virtual List<Entity>? GetEntitiesToCopy()
        {
            return CheckIfAnySelected();
        }
        #endregion
        
        #region Rename
        public GenericCommand RenameCommand { get; private set; } = null!;
        protected virtual bool RenameCommand_CanExecute()
        {
            return SelectSingleCommand_CanExecute();
        }

        protected virtual void RenameCommand_Execute()
        {
            // The null-forgiving operator relies on RenameCommand_CanExecute having confirmed a
            // single selection.
            var entity = CheckIfSingleSelected()!;
            CommonCommands.RenameEntity(Session, UiService, entity);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Text explaining why delete is unavailable, read from the same cached check as
        /// DeleteCommand_CanExecute; null when nothing is selected.
        /// </summary>
        public string? DeleteDisabledReason => CanDeleteAndReason().Reason;

        public GenericCommand DeleteCommand { get; private set; } = null!;

        protected virtual bool DeleteCommand_CanExecute()
        {
            return CanDeleteAndReason().IsValid;
        }

        /// <summary>
        /// Runs CanDelete once per instance and caches the tuple; a later change to SelectedItems
        /// does not refresh it.
        /// </summary>
        private (bool IsValid, string? Reason) CanDeleteAndReason()
        {
            if (!_CanDeleteAndReasonCache)
            {
                _CanDeleteAndReason = CanDelete();
                _CanDeleteAndReasonCache = true;
            }

            return _CanDeleteAndReason;
        }

        /// <summary>
        /// Asks CommonCommands for the delete work info of the filtered selection and lets that
        /// info validate itself. With no selection, or no info returned, the result is (false,
        /// null).
        /// </summary>
        protected virtual (bool IsValid, string? Reason) CanDelete()
        {
            string? reason = null;
            var validated = false;
            var entities = CheckIfAnySelected();
            ExecuteWorkInfo? info = null;
            if (entities != null && entities.Any())
                info = CommonCommands.GetDeleteExecuteWorkInfo(Session, entities);
            if (info != null) validated = info.IsValid(out reason);
            return (validated, reason);
        }

        protected virtual void DeleteCommand_Execute()
        {
            // The selection is read again here rather than taken from the cache, so it reflects
            // the session state at execution time.
            var entities = CheckIfAnySelected();
            CommonCommands.DeleteEntities(Session, UiService, entities);
        }
        #endregion

        #region Duplicate
        public GenericCommand DuplicateCommand { get; protected set; } = null!;
        /// <summary>
        /// Progress texts for the duplicate work unit; both are empty in the base.
        /// </summary>
        protected virtual UiString DuplicateSelected => UiString.Empty;
        protected virtual UiString SelectedDuplicated => UiString.Empty;
        protected virtual bool DuplicateCommand_CanExecute()
        {
            return SelectAnyCommand_CanExecute();
        }

        /// <summary>
        /// Runs DuplicateAction for each selected entity inside one UiService work unit, collecting
        /// sources and results in two parallel lists, then passes (created, sources) to
        /// ShowEntities. For example, duplicating tags A and B gives created [A', B'] and selected
        /// [A, B].
        /// </summary>
        private void DuplicateCommand_Execute()
        {
            var entities = CheckIfAnySelected();
            if (entities?.Any() == true)
            {
                var selected = new List<Entity>();
                var created = new List<Entity>();
                UiService.ExecuteWork(false, DuplicateSelected, DuplicateSelected, UiString.Empty, SelectedDuplicated, UiString.Empty, UiString.Empty, workUnit =>
                {
                    foreach (var entity in entities)
                    {
                        var duplicate = DuplicateAction(entity, workUnit);
                        selected.Add(entity);
                        created.Add(duplicate!);
                    }
                    // The work reports Succeeded once the loop has gone through every entity.
                    return WorkUnit.WorkOutcome.Succeeded;
                });
                if (created?.Any() == true)
                {
                    ShowEntities?.Invoke(created!, selected);
                }
            }
        }
        /// <summary>
        /// The base returns null; subclasses create the copy within the given work unit.
        /// </summary>
        protected virtual Entity? DuplicateAction(Entity entity, WorkUnit workUnit)
        {
            return null;
        }
        #endregion

        #region Create New Group
        public GenericCommand<EntityType> CreateNewGroupCommand { get; private set; } = null!;
        /// <summary>
        /// Opens the new-group flow with no entities, unlike CreateGroupFromSelectedCommand, which
        /// passes the selection.
        /// </summary>
        private void CreateNewGroupCommand_Execute(EntityType entityType)
        {
            OpenNewGroupService(new List<Entity>());
        }

        protected virtual void OpenNewGroupService(List<Entity> entities)
        {
        }

        #endregion

        #region Create Folder
        public GenericCommand CreateFolderCommand { get; private set; } = null!;

        /// <summary>
        /// Creates a subfolder under the folder from GetParentFolderForNewFolder, with that
        /// folder's content type; nothing happens when it returns null, as the base does. The
        /// folder is created only if the dialog returns true and its client validates.
        /// </summary>
        protected virtual void CreateFolderCommand_Execute()
        {
            var folder = GetParentFolderForNewFolder();
            if (folder == null)
                return;
            var dialogClient = new CreateFolderDialogClient(Session, folder.ContentType, folder);
            var confirmed = CreateDialog.Create(UiService, dialogClient) == true;
            if (confirmed && dialogClient.IsValid)
            {
                dialogClient.Execute(UiService);
            }
        }

        protected virtual Folder? GetParentFolderForNewFolder()
        {
            return null;
        }
        #endregion

        #region New Folder from Selection
        public GenericCommand NewFolderFromSelectionCommand { get; private set; } = null!;

        /// <summary>
        /// Availability of New Folder from Selection, false when GetEntitiesForNewFolder yields
        /// null.
        /// </summary>
        public bool CanCreateFolderFromSelection
        {
            get
            {
                var entities = GetEntitiesForNewFolder();
                if (entities == null)
                    return false;

                return entities.Any();
            }
        }

        /// <summary>
        /// Collects the filtered selection plus any selected folders whose content is
        /// ItemEntityType, and returns null instead of an empty list.
        /// </summary>
        protected virtual List<Entity>? GetEntitiesForNewFolder()
        {
            if (!IsSessionValid())
                return null;

            var res = new List<Entity>();
            // if we have selection, when creating new folder, use selection as entities, if existing not empty!
            var selected = CheckIfAnySelected();
            if (selected != null)
                res.AddRange(selected);
            // With Undefined the menu has no item type, so no folder lookup is made.
            if (SelectedItems != null && ItemEntityType != EntityType.Undefined)
            {
                var existingFolders = SelectedItems.OfType<Folder>().Where(f => f.ContentType == ItemEntityType);
                res.AddRange(existingFolders);
            }
            return !res.Any() ? null : res;
        }

        /// <summary>
        /// Puts the collected entities into a new folder through a dialog; the dialog must return
        /// true and its client validate before it executes.
        /// </summary>
        protected virtual void NewFolderFromSelectionCommand_Execute()
        {
            var entities = GetEntitiesForNewFolder();
            if (entities == null || !entities.Any())
                return;

            var dialogClient = new AddEntitiesToNewFolderDialogClient(Session, entities);
            var confirmed = CreateDialog.Create(UiService, dialogClient) == true;
            if (confirmed && dialogClient.IsValid)
            {
                dialogClient.Execute(UiService);
                //  we do this to allow override of the showentities behavior in folder manager!
                if (dialogClient.Folder != null)
                    ShowEntities?.Invoke(new List<Entity>() { dialogClient.Folder }, entities);
            }
        }
        #endregion

        #region Create Group from Selected
        /// <summary>
        /// Availability of Create Group from Selected, computed from the same entity list the
        /// command uses.
        /// </summary>
        public bool CanAddToGroup
        {
            get
            {
                var entities = GetEntitiesForCreateGroup();
                if (entities == null)
                    return false;

                return entities.Any();
            }
        }

        public GenericCommand CreateGroupFromSelectedCommand { get; private set; } = null!;

        /// <summary>
        /// Picks the items for a new group. In a group menu the items come from the secondary
        /// selection, filtered to ItemEntityType, and only if at least one selected group is not
        /// smart; otherwise they come from the primary selection. When the first item is a Tag,
        /// only tags are kept. For example, a document menu with [doc1, doc2] returns both, and a
        /// group menu whose selected groups are all smart returns null.
        /// </summary>
        private List<Entity>? GetEntitiesForCreateGroup()
        {
            var firstRes = CheckIfAnySelected();
            var secondRes = GetSecondaryEntities();

            if (firstRes != null && firstRes.Any())
            {
                if (IsGroup)
                {
                    if (firstRes.OfType<Group>().Any(group => !group.IsSmart))
                    {
                        secondRes = secondRes?.Where(m => m.EntityType == ItemEntityType).ToList();
                        if (secondRes != null && secondRes.Any())
                        {
                            if (secondRes.FirstOrDefault() is Tag)
                            {
                                return secondRes.Where(entity => entity is Tag).ToList();
                            }

                            return secondRes;
                        }
                    }
                }
                else if (firstRes.FirstOrDefault() is Tag)
                {
                    // Outside group menus a tag-first selection drops non-tag entries such as tag
                    // groups or tag folders.
                    return firstRes.Where(entity => entity is Tag).ToList();
                }
                else
                {
                    return firstRes;
                }
            }

            return null;
        }

        private void CreateGroupFromSelectedCommand_Execute()
        {
            var entities = GetEntitiesForCreateGroup();
            if (entities != null && entities.Any())
            {
                OpenNewGroupService(entities);
            }
        }
        #endregion
        #region Remove Items from Group
        public GenericCommand RemoveFromGroupCommand { get; private set; } = null!;
        /// <summary>
        /// True only when both an item list and a group list were found.
        /// </summary>
        public bool CanRemoveFromGroup
        {
            get
            {
                var (firstRes, secondRes) = GetEntitiesForRemoveGroup();
                return firstRes != null && firstRes.Any() && secondRes != null && secondRes.Any();
            }
        }
        /// <summary>
        /// Returns (items, groups). In a group menu the primary selection holds the groups and the
        /// secondary holds the items, so the pair is swapped to keep items first; in other menus
        /// the secondary selection must contain a non-smart group. Items are filtered to
        /// ItemEntityType, and to tags when the first one is a tag, while the group list is
        /// returned as selected, smart groups included. Any failed step gives (null, null).
        /// </summary>
        private (List<Entity>?, List<Entity>?) GetEntitiesForRemoveGroup()
        {
            var firstRes = CheckIfAnySelected();
            var secondRes = GetSecondaryEntities();

            if (firstRes != null && firstRes.Any() && secondRes != null && secondRes.Any())
            {
                if (IsGroup)
                {
                    if (firstRes.OfType<Group>().Any(group => !group.IsSmart))
                    {
                        secondRes = secondRes.Where(m => m.EntityType == ItemEntityType).ToList();

                        if (secondRes.Any())
                        {
                            if (secondRes.FirstOrDefault() is Tag)
                            {
                                secondRes = secondRes.Where(m => m is Tag).ToList();

                                if (secondRes.Any())
                                {
                                    return (secondRes, firstRes);
                                }
                            }
                            else
                            {
                                return (secondRes, firstRes);
                            }
                        }
                    }
                }
                else if (secondRes.OfType<Group>().Any(group => !group.IsSmart))
                {
                    firstRes = firstRes.Where(m => m.EntityType == ItemEntityType).ToList();

                    if (firstRes.Any())
                    {
                        if (firstRes.FirstOrDefault() is Tag)
                        {
                            firstRes = firstRes.Where(m => m is Tag).ToList();

                            if (firstRes.Any())
                            {
                                return (firstRes, secondRes);
                            }
                        }
                        else
                        {
                            return (firstRes, secondRes);
                        }
                    }
                }
            }
            return (null, null);
        }

        private void RemoveFromGroupCommand_Execute()
        {
            var (firstRes, secondRes) = GetEntitiesForRemoveGroup();

            if (firstRes != null && firstRes.Any() && secondRes != null && secondRes.Any())
            {
                RemoveFromGroup(firstRes, secondRes);
            }
        }
        /// <summary>
        /// Empty in the base; receives the items first and the groups second.
        /// </summary>
        protected virtual void RemoveFromGroup(List<Entity> items, List<Entity> groups)
        {

        }
        #endregion

        #region Show Quotations
        public GenericCommand ShowQuotationsCommand { get; private set; } = null!;
        private void ShowQuotationsCommand_Execute()
        {
            // Opens the quotation reader as a floating view for the one selected entity; with zero
            // or several, nothing opens.
            var entity = CheckIfSingleSelected();
            if (entity != null)
            {
                OpenQuotationReaderService.Execute(Session, new OpenQuotationReaderService.Parameters
                {
                    Entity = entity,
                    Floating = true,
                    UiService = UiService
                });
            }
        }

        #endregion Show In Quotation Reader

        /// <summary>
        /// Hands off to the subclass menu builder chosen by the IsGeneric flag from the parameters.
        /// </summary>
        internal ContextMenu? GetContextMenu()
        {
            if (!IsGeneric)
                return GetStandardContextMenu();
            return GetGenericContextMenu();
        }

        /// <summary>
        /// Picks the subclass from mainEntityType; for groups, secondaryEntityType picks the group
        /// menu by entry type. Unlisted types, including groups of other entry types, give null.
        /// For example, Group with secondary Memo builds MemoGroupContextMenu.
        /// </summary>
        public static ContextMenu? Menu(ProjectUiSession session, IReadOnlyCollection<Entity>? items, IReadOnlyCollection<Entity>? secondaryItems, EntityType mainEntityType, EntityType secondaryEntityType, RENVETIX.ElsaTia.UI.Services.CreateContextMenuService.Parameters parameters)
        {
            EntityContextMenu? contextMenu = mainEntityType switch
            {
                EntityType.Tag => new TagContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                EntityType.Document => new DocumentContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                EntityType.Memo => new MemoContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                EntityType.NetworkView => new NetworkViewContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                EntityType.Quotation => new QuotationContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                EntityType.User => new UserContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                EntityType.Link => new LinkContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                EntityType.RelationType => new RelationTypeContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                EntityType.Folder => new FolderContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                EntityType.Group => secondaryEntityType switch
                {
                    EntityType.Tag => new TagGroupContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                    EntityType.Document => new DocumentGroupContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                    EntityType.Memo => new MemoGroupContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                    EntityType.NetworkView => new NetworkViewGroupContextMenu(session, parameters.UiService, items, secondaryItems, parameters),
                    _ => null
                },
                _ => null
            };
            // Null when no subclass matched.
            return contextMenu?.GetContextMenu();
        }
    }
}
