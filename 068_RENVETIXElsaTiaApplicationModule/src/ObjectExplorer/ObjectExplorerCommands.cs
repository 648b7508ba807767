using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Services;
using CommonStrings = RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// The commands of one explorer tree. They act on the tree's current selection, read from the
    /// owning control each time they run, in the session and UI service last handed in.
    /// </summary>
    public class ObjectExplorerCommands
    {
        private readonly MultiSelectProjectExplorerControl Owner;

        public ObjectExplorerCommands(MultiSelectProjectExplorerControl owner, ProjectUiSession session, IUiService service)
        {
            Owner = owner;
            Session = session;
            UiService = service;

            DeleteEntitiesCommand = new RelayCommand(DeleteSelectedEntities, () => SelectedEntities.Any());
            DeleteMixedEntitiesCommand = new RelayCommand(DeleteSelectedEntities, () => SelectedEntities.Any());
            DeleteTranscriptCommand = new RelayCommand(DeleteSelectedEntities, () => SelectedEntities.Any());
            ReturnKeyToDoubleClickCommand = new RelayCommand(() => SelectedNodes.FirstOrDefault()?.PerformDoubleClickAction(), () => SelectedNodes.Count() == 1);
            RenameEntityCommand = new RelayCommand(() => CommonCommands.RenameEntity(Session, UiService, SelectedEntities.Single()), () => SelectedEntities.Count == 1);
            CoypToClipboardCommand = new RelayCommand(CopyToClipboard, () => SelectedNodes.Any());
            CodingCommand = new RelayCommand(OpenCodingTool, () => SelectedQuotations.Any());
            QuickCodingCommand = new RelayCommand(() => CommonCommands.QuickCoding(Session, UiService, SelectedQuotations), () => SelectedQuotations.Any());
            CodeInVivoCommand = new RelayCommand(() => CommonCommands.CodeInVivo(Session, UiService, SelectedQuotations), () => SelectedQuotations.Any());
            OpenInNetworkViewCommand = new RelayCommand(() => CommonCommands.OpenInNetworkView(Session, UiService, SelectedEntities), () => SelectedEntities.Any());
            OpenTranscriptCommand = new RelayCommand(OpenTranscripts, () => SelectedEntities.OfType<Document>().Any());
            UnlinkCommand = new RelayCommand(UnlinkSelected, () => SelectedLinks.Any());
            ExpandOneLevelCommand = new RelayCommand(() => SelectedNodes.ToList().ForEach(node => node.Expand(1)), () => SelectedNodes.Any());
            CollapseTreeCommand = new RelayCommand(() => SelectedNodes.ToList().ForEach(node => node.Collapse()), () => SelectedNodes.Any());
            OpenAssociationCommand = new RelayCommand(OpenAssociations, () => SelectedAssociations.Any());
            SetGlobalFilterCommand = new RelayCommand(SetGlobalFilter, () => SelectedEntities.OfType<Group>().Any());
            ClearGlobalFilterCommand = new RelayCommand(ClearGlobalFilter, () => SelectedEntities.OfType<Group>().Any());
            ConvertToDocumentCommand = new RelayCommand(ConvertToDocuments, () => SelectedMemos.Any());
            DeleteAssociationCommand = new RelayCommand(DeleteAssociations, () => SelectedAssociations.Any());
            OpenCodingCommand = new RelayCommand(OpenCoding, () => SelectedQuotations.Any());
            ListCodingCommand = new RelayCommand(ListCoding, () => SelectedQuotations.Any());
            EditSmartCodeCommand = new RelayCommand(EditSmartCode, () => SelectedEntities.Count == 1 && SelectedEntities[0] is Tag);
            CreateSmartCodeCommand = new RelayCommand(CreateSmartCode, () => SelectedEntities.OfType<Tag>().Any());
            EditMemoCommand = new RelayCommand(EditMemo, () => SelectedEntities.Count == 1 && SelectedEntities[0] is Memo);
        }

        #region Context

        public ProjectUiSession Session { get; private set; }

        public IUiService UiService { get; private set; }

        /// <summary>
        /// The commands are created before the tree has its session, so the browser hands them in
        /// once it has them.
        /// </summary>
        public void SetSession(ProjectUiSession session, IUiService service)
        {
            Session = session;
            UiService = service;
        }

        public IEnumerable<ObjectExplorerTreeViewModel> SelectedNodes => Owner.SelectedNodes;

        /// <summary>
        /// The entities of the selected nodes; nodes without an entity are left out.
        /// </summary>
        public List<Entity> SelectedEntities => Owner.SelectedEntities;

        private List<Quotation> SelectedQuotations => SelectedEntities.OfType<Quotation>().ToList();

        /// <summary>
        /// The selected transcripts shown under their multimedia document, with that document. The
        /// multimedia node is either version of the transcript node (this part's or 082's).
        /// </summary>
        private List<(Document Multimedia, Document Transcript)> SelectedAssociations =>
            SelectedNodes
                .Where(node => node.Entity is Document && node.Parent?.Entity is Document
                    && (node.Parent is TranscriptViewModel || node.Parent is Common.ObjectExplorer.TranscriptViewModel))
                .Select(node => ((Document)node.Parent.Entity, (Document)node.Entity))
                .ToList();

        /// <summary>
        /// The links between each selected node's entity and its parent node's entity, in either
        /// direction.
        /// </summary>
        private List<Link> SelectedLinks =>
            SelectedNodes
                .Where(node => node.Entity != null && node.Parent?.Entity != null)
                .SelectMany(node => node.Entity.IncomingLinks.Where(link => link.Source == node.Parent.Entity)
                    .Concat(node.Entity.OutgoingLinks.Where(link => link.Target == node.Parent.Entity)))
                .Distinct()
                .ToList();

        /// <summary>
        /// Why the last command offered in a menu was not available; cleared when the menu closes.
        /// </summary>
        public string DisableReason { get; set; }

        public void ResetDisableReason()
        {
            DisableReason = null;
        }

        #endregion

        #region Commands

        public ICommand DeleteEntitiesCommand { get; }

        public ICommand DeleteMixedEntitiesCommand { get; }

        public ICommand DeleteTranscriptCommand { get; }

        public ICommand ReturnKeyToDoubleClickCommand { get; }

        public ICommand RenameEntityCommand { get; }

        public ICommand CoypToClipboardCommand { get; }

        public ICommand CodingCommand { get; }

        public ICommand QuickCodingCommand { get; }

        public ICommand CodeInVivoCommand { get; }

        public ICommand OpenInNetworkViewCommand { get; }

        public ICommand OpenTranscriptCommand { get; }

        public ICommand UnlinkCommand { get; }

        public ICommand ExpandOneLevelCommand { get; }

        public ICommand CollapseTreeCommand { get; }

        public ICommand OpenAssociationCommand { get; }

        /// <summary>
        /// Sets the project's global filter of the selected groups' kind to those groups.
        /// </summary>
        public ICommand SetGlobalFilterCommand { get; }

        /// <summary>
        /// Clears the project's global filter of the selected groups' kind.
        /// </summary>
        public ICommand ClearGlobalFilterCommand { get; }

        /// <summary>
        /// Adds the selected memos, or the memos of the selected memo groups, as documents.
        /// </summary>
        public ICommand ConvertToDocumentCommand { get; }

        /// <summary>
        /// Deletes the associations between the selected transcripts and their multimedia documents.
        /// </summary>
        public ICommand DeleteAssociationCommand { get; }

        /// <summary>
        /// Codes the selected quotations with new codes whose names the user enters.
        /// </summary>
        public ICommand OpenCodingCommand { get; }

        /// <summary>
        /// Codes the selected quotations with codes that the user picks from the project's codes.
        /// </summary>
        public ICommand ListCodingCommand { get; }

        /// <summary>
        /// Opens the smart code editor for the selected code.
        /// </summary>
        public ICommand EditSmartCodeCommand { get; }

        /// <summary>
        /// Creates a smart code from the selected codes.
        /// </summary>
        public ICommand CreateSmartCodeCommand { get; }

        /// <summary>
        /// Opens the selected memo for editing.
        /// </summary>
        public ICommand EditMemoCommand { get; }

        #endregion

        #region Actions

        /// <summary>
        /// The selected memos, and the memos of the selected memo groups.
        /// </summary>
        private List<Memo> SelectedMemos => SelectedEntities.OfType<Memo>()
            .Concat(SelectedEntities.OfType<MemoGroup>().SelectMany(group => ((IQueryContext<Memo>)group).AllQueryElements))
            .Distinct().ToList();

        /// <summary>
        /// Documents, memos and networks are filtered by the selected groups of their kind; the
        /// groups are joined as a union.
        /// </summary>
        private void SetGlobalFilter()
        {
            GlobalFilterAction action = null;
            var groups = SelectedEntities.OfType<Group>().ToList();
            if (groups.OfType<DocumentGroup>().Any())
            {
                action = new SetDocumentFilterAction(Session, groups.OfType<DocumentGroup>().ToList(), GlobalFilterAction.SimpleOperator.Any);
            }
            else if (groups.OfType<MemoGroup>().Any())
            {
                action = new SetMemoFilterAction(Session, groups.OfType<MemoGroup>().ToList(), GlobalFilterAction.SimpleOperator.Any);
            }
            else if (groups.OfType<NetworkViewGroup>().Any())
            {
                action = new SetNetworkViewFilterAction(Session, groups.OfType<NetworkViewGroup>().ToList(), GlobalFilterAction.SimpleOperator.Any);
            }

            ExecuteFilterAction(action);
        }

        private void ClearGlobalFilter()
        {
            var groups = SelectedEntities.OfType<Group>().ToList();
            GlobalFilterAction action = null;
            if (groups.OfType<DocumentGroup>().Any())
            {
                action = new ClearDocumentFilterAction(Session);
            }
            else if (groups.OfType<MemoGroup>().Any())
            {
                action = new ClearMemoFilterAction(Session);
            }
            else if (groups.OfType<NetworkViewGroup>().Any())
            {
                action = new ClearNetworkViewFilterAction(Session);
            }

            ExecuteFilterAction(action);
        }

        private void ExecuteFilterAction(GlobalFilterAction action)
        {
            if (action == null)
            {
                return;
            }

            UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Filter.UiString(), workUnit =>
            {
                action.Execute(workUnit);
                return WorkUnit.WorkOutcome.Completed;
            });
        }

        private void ConvertToDocuments()
        {
            Common.AddDocuments.Helper.AddDocuments(Session, UiService, SelectedMemos);
        }

        private void DeleteSelectedEntities()
        {
            CommonCommands.DeleteEntities(Session, UiService, SelectedEntities);
        }

        private void CopyToClipboard()
        {
            var dataObject = Owner.GetDragDataObject(SelectedNodes, new List<ObjectExplorerTreeViewModel>());
            if (dataObject != null)
                Clipboard.SetDataObject(dataObject, true);
        }

        private void OpenCodingTool()
        {
            CodingToolService.Execute(Session, new CodingToolService.Parameters(SelectedQuotations) { UiService = UiService });
        }

        /// <summary>
        /// Opens each selected document together with its transcripts.
        /// </summary>
        private void OpenTranscripts()
        {
            foreach (var document in SelectedEntities.OfType<Document>())
                OpenAssociatedDocuments(document, null);
        }

        /// <summary>
        /// Opens a multimedia document with a transcript; a null transcript opens the document with
        /// the transcripts the project associates with it.
        /// </summary>
        public void OpenAssociatedDocuments(Document multimedia, Document transcript)
        {
            DefaultOpenTranscriptService.Execute(Session, new DefaultOpenTranscriptService.Parameters(multimedia, transcript));
        }

        private void OpenAssociations()
        {
            foreach (var (multimedia, transcript) in SelectedAssociations)
                OpenAssociatedDocuments(multimedia, transcript);
        }

        private void DeleteAssociations()
        {
            var associations = SelectedAssociations
                .SelectMany(pair => pair.Multimedia.LocationTables.Where(table => table.Transcript == pair.Transcript))
                .Distinct().ToList();
            if (!associations.Any())
                return;

            UiService.ExecuteWork(false, UiStrings.Global__Delete.UiString(), workUnit =>
            {
                new DeleteDocumentAssociationsAction(Session, associations).Execute(workUnit);
                return WorkUnit.WorkOutcome.Completed;
            });
        }

        private void OpenCoding()
        {
            var quotations = SelectedQuotations;
            var names = CreateFreeCodesDialog.PromptCodes(UiService, new CreateOpenCodesValidationService(Session, quotations));
            if (names == null || names.Length == 0)
                return;

            ExecuteCoding(CommonStrings.ObjectExplorerCommands__OpenCoding.UiString(),
                CreateCodingAction.CodingAction(Session, new CreateCodingParameters(quotations, TextIteratorPromise.NullIterator), names));
        }

        private void ListCoding()
        {
            var quotations = SelectedQuotations;
            var tags = CreateListCodesDialog.PromptCodes(Session, UiService, Session.Project.Tags.ToList());
            if (tags == null || tags.Count == 0)
                return;

            ExecuteCoding(CommonStrings.ObjectExplorerCommands__ListCoding.UiString(),
                CreateCodingAction.CodingAction(Session, new CreateCodingParameters(quotations, TextIteratorPromise.NullIterator), tags.Cast<Entity>().ToList()));
        }

        private void ExecuteCoding(UiString title, CreateCodingAction action)
        {
            UiService.ExecuteWork(false, title, workUnit =>
            {
                if (action.IsValid(workUnit))
                    action.Execute(workUnit);
                return WorkUnit.WorkOutcome.Completed;
            });
        }

        private void EditSmartCode()
        {
            DefaultOpenSmartCodeEditorService.Execute(Session, new DefaultOpenSmartCodeEditorService.Parameters { SmartCode = (Tag)SelectedEntities.Single() });
        }

        private void CreateSmartCode()
        {
            CreateSmartTagService.Execute(Session, new CreateSmartTagService.Parameters { Tags = SelectedEntities.OfType<Tag>().ToList(), UiService = UiService });
        }

        private void EditMemo()
        {
            EditMemoService.Execute(Session, new EditMemoService.Parameters { Memo = (Memo)SelectedEntities.Single(), UiService = UiService });
        }

        private void UnlinkSelected()
        {
            var links = SelectedLinks;
            UiService.ExecuteWork(false, UiStrings.Global__Unlink.UiString(), workUnit =>
            {
                var action = new DeleteLinksAction(Session, links);
                if (action.IsValid(workUnit))
                    action.Execute(workUnit);
                return WorkUnit.WorkOutcome.Completed;
            });
        }

        /// <summary>
        /// Brings entities that a context menu command created or changed into view in the tree,
        /// each under its own category.
        /// </summary>
        public void ShowEntities(IReadOnlyList<Entity> entities, IReadOnlyList<Entity> selected)
        {
            if (entities == null)
                return;

            foreach (var entity in entities)
            {
                Classification? classification = entity switch
                {
                    Document => Classification.Documents,
                    Tag => Classification.Tags,
                    Memo => Classification.Memos,
                    NetworkView => Classification.NetworkViews,
                    DocumentGroup => Classification.DocumentGroups,
                    TagGroup => Classification.TagGroups,
                    MemoGroup => Classification.MemoGroups,
                    NetworkViewGroup => Classification.NetworkViewGroups,
                    _ => null
                };

                if (classification.HasValue)
                    Owner.ScrollIntoView(classification.Value, entity);
            }
        }

        #endregion
    }
}
