/*
 * Builds the right-click menu and its commands for a selection of quotation entities.
 * CreateCommands pairs most commands with a CanExecute check, and each handler reads the current
 * selection through the base class's CheckIfAnySelected or CheckIfSingleSelected, filtering it
 * down to Quotation instances. GetStandardContextMenu then arranges those commands into groups,
 * and some groups appear only depending on IsAnnotation, HasShowInManager, HasLinksMenu and
 * whether merging is possible. Changes are carried out by action objects that run inside UiService
 * work units. Merge availability is computed once per menu instance and then reused by both the
 * menu layout and the merge command.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    public class QuotationContextMenu : EntityContextMenu
    {

        public QuotationContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items, IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters)
            : base(session, uiService, items, secondaryItems, parameters)
        {
        }

        protected override EntityType ItemEntityType => EntityType.Quotation;

        protected override ScopeClassification GetScopeClassification => ScopeClassification.TextObject;

        /// <summary>
        /// Both flags are ignored, so the answer depends only on the selection: true if at least
        /// one selected quotation has a location that can provide a textual representation.
        /// </summary>
        protected override bool HasAnyText(bool getAll, bool isAISummary)
        {
            return QuotationsProvideTextualRepresentation();
        }

        /// <summary>
        /// Word frequencies always run on the current selection, whatever the getAll flag says.
        /// </summary>
        protected override List<Entity> GetWordCruncherEntities(bool getAll)
        {
            return CheckIfAnySelected();
        }

        protected override void CreateCommands()
        {
            // The base commands are created first, so the inherited commands used in the menu,
            // such as OpenManagerCommand, CopyCommand and DeleteCommand, exist before the menu is
            // built.
            base.CreateCommands();
            ShowQuotationInDocumentCommand = new GenericCommand(ShowQuotationInDocumentCommand_CanExecute, ShowQuotationInDocumentCommand_Execute);
            CodingCommand = new GenericCommand(CodingCommand_CanExecute, CodingCommand_Execute);
            QuickCodingCommand = new GenericCommand(QuickCodingCommand_CanExecute, QuickCodingCommand_Execute);
            CodeInVivoCommand = new GenericCommand(CodeInVivoCommand_CanExecute, CodeInVivoCommand_Execute);
            MergeQuotationsCommand = new GenericCommand(MergeQuotationsCommand_CanExecute, MergeQuotationsCommand_Execute);
            CopyContentOnlyCommand = new GenericCommand(CopyContentOnlyCommand_CanExecute, CopyContentOnlyCommand_Execute);
            // This command is built without a CanExecute delegate, unlike its neighbours.
            CreateHyperlinkLinkStartCommand = new GenericCommand(CreateHyperlinkLinkStart_Execute);
            // Generic over RelationType: CreateLinkTargetMenu supplies the chosen relation type as
            // the CommandParameter of each submenu entry.
            CreateLinkTargetCommand = new GenericCommand<RelationType>(CreateLinkTargetCommand_CanExecute, CreateLinkTarget_Execute);
        }

        protected override void OpenManagerCommand_Execute()
        {
            // The quotations manager opens with the whole selection, which may be null when
            // nothing is selected.
            OpenManagerService.Parameters parameters = new OpenManagerService.Parameters
            {
                Entities = CheckIfAnySelected()
            };
            OpenQuotationsManagerService.Execute(this.Session, parameters);
        }

        //--- Show in Document ---
        private bool QuotationsProvideTextualRepresentation()
        {
            var selectedQuotations = CheckIfAnySelected();
            // A null result means there is no selection, so no text is available.
            if (selectedQuotations == null)
                return false;

            // Entities that are not quotations are ignored, and a quotation without a location
            // counts as having no text.
            return selectedQuotations.OfType<Quotation>().Any(q => q.Location != null && q.Location.CanProvideTextualRepresentation);
        }

        public GenericCommand ShowQuotationInDocumentCommand { get; private set; }

        protected virtual bool ShowQuotationInDocumentCommand_CanExecute()
        {
            // The command is enabled only for a single selection.
            return SelectSingleCommand_CanExecute();
        }

        private void ShowQuotationInDocumentCommand_Execute()
        {
            var item = CheckIfSingleSelected();
            if (item != null)
            {
                // A selected entity that is not a Quotation reaches the service as a null
                // Quotation because of the as cast; the action is flagged as mouse-initiated.
                DefaultQuotationActionService.Execute(this.Session,
                    new DefaultQuotationActionService.Parameters { Quotation = item as Quotation, UiService = this.UiService, WasMouseInitiated = true });
            }
        }

        //--- Coding ---
        public GenericCommand CodingCommand { get; private set; }

        protected virtual bool CodingCommand_CanExecute()
        {
            return SelectAnyCommand_CanExecute();
            
        }

        protected virtual async void CodingCommand_Execute()
        {
            // The quotations are copied into a list before deferring, so the coding tool receives
            // the selection as it was at click time.
            var selectedEntities = CheckIfAnySelected();
            if (selectedEntities != null && selectedEntities.Any())
            {
                var quotations = selectedEntities.OfType<Quotation>().ToList();
                // The tool is opened through the current thread's dispatcher at Background
                // priority, so it runs only after higher-priority work already queued there;
                // because the method is async void, exceptions are not returned to the caller.
                await System.Windows.Threading.Dispatcher.CurrentDispatcher.InvokeAsync(() => OpenCodingTool(quotations), System.Windows.Threading.DispatcherPriority.Background);
            }
        }


        private void OpenCodingTool(List<Quotation> quotations)
        {
            CodingToolService.Parameters parameters = new CodingToolService.Parameters(quotations);
            parameters.FloatingPosition = this.FloatingPositionForPopover;
            // The preview is shown only for exactly one quotation; with three selected, HasPreview
            // is false.
            parameters.HasPreview = quotations.Count == 1;
            CodingToolService.Execute(Session, parameters);
        }

        //--- Quick Coding ---
        public GenericCommand QuickCodingCommand { get; private set; }

        protected virtual bool QuickCodingCommand_CanExecute()
        {
            var entities = CheckIfAnySelected();
            // When nothing is selected, quotations stays null and is passed to
            // CreateQuickCodingAction as is.
            var quotations = entities?.OfType<Quotation>().ToList();
            // Enablement is decided by building the quick-coding action and asking it to validate
            // itself; a null action disables the command.
            var action = (BusinessAction)CommonCommands.CreateQuickCodingAction(Session, quotations);
            return action?.IsValid() ?? false;
        }

        protected virtual void QuickCodingCommand_Execute()
        {
            var entities = CheckIfAnySelected();
            var quotations = entities?.OfType<Quotation>().ToList();
            // The list may be null here as well; CommonCommands.QuickCoding handles the rest.
            CommonCommands.QuickCoding(Session, UiService, quotations);
        }


        //--- Code in vivo ---
        public GenericCommand CodeInVivoCommand { get; private set; }

        private Func<Quotation, bool> InVivoQuotationChecker
        {
            // A quotation qualifies for in-vivo coding only when its location exists and can
            // provide text.
            get { return q => q.Location != null && q.Location.CanProvideTextualRepresentation;}
        }

        protected virtual bool CodeInVivoCommand_CanExecute()
        {
            var entities = CheckIfAnySelected();
            // Non-quotation entities are skipped, so only quotations are passed to the checker,
            // which dereferences its argument.
            return entities != null && entities.Any() && entities.OfType<Quotation>().Any(q => InVivoQuotationChecker(q));
        }

        protected virtual void CodeInVivoCommand_Execute()
        {
            var entities = CheckIfAnySelected();
            var quotations = entities?.OfType<Quotation>().ToList();
            // The execute path passes every selected quotation, including any that the checker
            // would reject.
            CommonCommands.CodeInVivo(Session, UiService, quotations);
        }


        //--- Merge Quotations ---
        private bool _HasMergeQuotations;
        /// <summary>
        /// Once this flag is set, nothing shown here clears it, so the first computed answer is
        /// reused for the whole life of this menu instance.
        /// </summary>
        private bool _HasMergeQuotationsCache;
        public bool HasMergeQuotations()
        {
            if (!_HasMergeQuotationsCache)
            {
                var selectedEntities = CheckIfAnySelected();
                // The check short-circuits on a null or empty selection before any quotations are
                // filtered.
                _HasMergeQuotations = selectedEntities != null &&
                                      selectedEntities.Any() &&
                                      HasAtLeastTwoSelectedQuotationsAndAllAreInTheSameDocument(selectedEntities.OfType<Quotation>().ToList());
                _HasMergeQuotationsCache = true;
            }
            return _HasMergeQuotations;
        }

        public GenericCommand MergeQuotationsCommand { get; private set; }

        private bool MergeQuotationsCommand_CanExecute()
        {
            return HasMergeQuotations();
        }

        private bool HasAtLeastTwoSelectedQuotationsAndAllAreInTheSameDocument(List<Quotation> quotations)
        {
            // A single quotation, or none, cannot be merged.
            if (quotations.Count <= 1) return false;

            var documentOfFirstQuotation = quotations.First().Document;
            // Every quotation must share the first quotation's Document; two in document A and one
            // in document B give false before the location check runs.
            if (!quotations.All(qvm => (qvm.Document == documentOfFirstQuotation))) return false;
            // The final say on whether the locations can be merged belongs to
            // MergeQuotationsAction.
            return MergeQuotationsAction.HaveMergeableSurveyLocations(quotations);
        }

        private void MergeQuotationsCommand_Execute()
        {
            var selectedEntities = CheckIfAnySelected();
            if (selectedEntities != null && selectedEntities.Any())
            {
                var selectedQuotations = selectedEntities.OfType<Quotation>().ToList();
                // The condition is checked again here without the cache, so the merge uses the
                // selection at execution time.
                if (!HasAtLeastTwoSelectedQuotationsAndAllAreInTheSameDocument(selectedQuotations)) return;
                var dialog = new MergeQuotationOptionDialog(selectedQuotations);
                var title = selectedQuotations.Count() > 1 ? UiStrings.Global__Merge_Quotations.UiString() : UiStrings.MergeQuotationOptionDialog__Merge_Quotation.UiString();
                var atlasDialog = AtlasDialog.ContentDefinedDialog(dialog, title);
                // ShowDialog returns a nullable bool; only an explicit true continues, so closing
                // the dialog or cancelling it does nothing.
                var result = UiService.ShowDialog(atlasDialog);
                if (result == true)
                {
                    MergeQuotationsParameters par = dialog.Parameters;
                    // The dialog's result must name a target, the sources and an actual merge
                    // strategy; LocationMergeMode.None stops the merge.
                    if (par == null || par.TargetQuotation == null || par.SourceQuotations == null || par.MergeStrategy == LocationMergeMode.None) return;

                    // The source collection is copied to an array, and the action is built before
                    // the work unit starts.
                    var mergeAction = new MergeQuotationsAction(Session, par.TargetQuotation, par.SourceQuotations.ToArray(), par.MergeStrategy);
                    UiService.ExecuteWork(false, UiStrings.Global__Merge_Quotations.UiString(),
                        (workUnit) =>
                        {
                            mergeAction.Execute(workUnit);
                            // The work unit is reported as processed once Execute returns.
                            return WorkUnit.WorkOutcome.Processed;
                        });
                }
            }
        }


        public GenericCommand CopyContentOnlyCommand { get; private set; }

        protected virtual bool CopyContentOnlyCommand_CanExecute()
        {
            return SelectAnyCommand_CanExecute();
        }

        private void CopyContentOnlyCommand_Execute()
        {
            var entities = CheckIfAnySelected();
            if (entities != null && entities.Any())
            {
                // The clipboard receives the same data object that drag and drop would use:
                // session drag data plus plain Unicode text.
                var dataObject = GetDragDataObject(entities.ToArray());
                dataObject.CopyToClipboard();
            }
        }

        private DataObject GetDragDataObject(Entity[] entities)
        {
            DataObject dataObject = new DataObject();
            DragDropData dragData = dataObject.CreateSessionData(Session);
            // The text stays empty when the entity array is empty, and the SetData call below
            // still runs.
            var textualRepresentation = string.Empty;
            if (entities.Any())
            {
                using var writer = new StringWriter();
                foreach (var entity in entities)
                {
                    // Every entity goes into the drag data, even one whose text is empty.
                    dragData.AddItem(entity);
                    var text = GetTextualRepresentation(entity);
                    // Entities without text add no blank line; for quotations with text "a" and
                    // "", the writer holds only "a".
                    if (!string.IsNullOrEmpty(text))
                        writer.WriteLine(text);
                }

                // Trimming removes the final newline written by WriteLine and any surrounding
                // whitespace.
                textualRepresentation = writer.ToString().Trim();
            }

            // Text that is only whitespace is stored as an empty string, never as null.
            dataObject.SetData(DataFormats.UnicodeText, string.IsNullOrWhiteSpace(textualRepresentation) ? string.Empty : textualRepresentation);
            return dataObject;
        }

        private string GetTextualRepresentation(Entity entity)
        {
            if (entity is Quotation quotation)
            {
                // Quotations use the drag-and-drop provider's text, which needs the session.
                return QuotationDragDropDataProvider.GetTextRepresentation(quotation, Session);
            }

            // Other entities fall back to their name, and a null entity gives an empty string.
            return entity?.Name ?? string.Empty;
        }

        public GenericCommand CreateHyperlinkLinkStartCommand { get; private set; }
        private void CreateHyperlinkLinkStart_Execute()
        {
            // Only a single selected quotation is marked as a hyperlink source; any other
            // selection leaves the command with no effect.
            if (CheckIfSingleSelected() is Quotation selectedQuotation)
            {
                List<Quotation> quotationsList = new List<Quotation> { selectedQuotation };
                var action = new RememberHyperLinkSourcesAction(Session, quotationsList);

                // This runs without a transaction, passing the title, message and labels that the
                // UI service shows around the work.
                UiService.ExecuteWorkTransactionless(false,
                                                                 UiStrings.Global__Mark_quotation_as_Source.UiString(),
                                                                 UiStrings.StandardDocumentBusinessLogic__Quotation_marked_as_Source.UiString(),
                                                                 UiStrings.Global__Mark_quotation_as_Source.UiString(),
                                                                 UiStrings.Global__Mark_quotation_as_Source.UiString(),
                                                                 (workUnit) =>
                                                                 {
                                                                     action.Execute(workUnit);
                                                                     return WorkUnit.WorkOutcome.Processed;
                                                                 });
            }
        }

        public GenericCommand<RelationType> CreateLinkTargetCommand { get; private set; }

        private bool CreateLinkTargetCommand_CanExecute(RelationType relation)
        {
            // The relation argument is not used here; validity is checked with an action built
            // from the quotation alone.
            if(CheckIfSingleSelected() is Quotation selectedQuotation)
            {
                var HyperlinkAction = new CreateHyperlinkAction(Session, selectedQuotation);
                return HyperlinkAction.IsValidForUI();
            }
            return false;
        }

        private void CreateLinkTarget_Execute(RelationType relation)
        {
            if (CheckIfSingleSelected() is Quotation selectedQuotation)
            {
                // The relation type chosen in the submenu goes into the action that actually
                // creates the link.
                var linkAction = new CreateHyperlinkAction(Session, relation ,selectedQuotation);
                UiService.ExecuteWork(true,
                                                  UiStrings.Global__Create_Hyperlinks.UiString(),
                                                  (workUnit) =>
                                                  {
                                                      // Validation is repeated inside the work unit, and
                                                      // any error cancels the work without executing the
                                                      // action.
                                                      if (linkAction.GetValidationErrors().Any())
                                                          return WorkUnit.WorkOutcome.Cancelled;

                                                      linkAction.Execute(workUnit);
                                                      return WorkUnit.WorkOutcome.Processed;
                                                  });
            }
        }

        protected override ContextMenu GetGenericContextMenu()
        {
            // This menu offers no generic variant; only the standard menu is built.
            return null;
        }

        protected override ContextMenu GetStandardContextMenu()
        {
            ContextMenu contextMenu = new ContextMenu();
            // Annotations get no "show in document" entry; they get the link source and target
            // entries further down instead.
            if (!IsAnnotation)
            {
                contextMenu.Items.Add(MenuItemHelper.ShowQuotationInDocumentMenuItem(ShowQuotationInDocumentCommand));
            }

            if (HasShowInManager)
            {
                contextMenu.Items.Add(MenuItemHelper.QuotationShowInManagerMenuItem(OpenManagerCommand));
            }

            contextMenu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));

            // The property pattern matches any non-null HasLinksMenu value and binds it as the
            // entity for the links submenu.
            if (HasLinksMenu is {} entity)
            {
                // The links item is added by the helper into this menu directly, not returned and
                // added here.
                MenuItemHelper.LinksMenuItem(contextMenu, Session, entity, true, this.UiService);
            }

            contextMenu.Items.Add(new Separator());

            contextMenu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));

            contextMenu.Items.Add(new Separator());

            if (IsAnnotation)
            {
                contextMenu.Items.Add(MenuItemHelper.CreateLinkSourceMenuItem(CreateHyperlinkLinkStartCommand));
                contextMenu.Items.Add(CreateLinkTargetMenu());
                contextMenu.Items.Add(new Separator());
            }

            // This first call fills the merge cache that MergeQuotationsCommand_CanExecute later
            // reads.
            if (HasMergeQuotations())
            {
                contextMenu.Items.Add(MenuItemHelper.MergeQuotationsMenuItem(MergeQuotationsCommand));
                contextMenu.Items.Add(new Separator());
            }

            contextMenu.Items.Add(MenuItemHelper.ApplyCodesMenuItem(CodingCommand));

            contextMenu.Items.Add(MenuItemHelper.CodeInVivoMenuItem(CodeInVivoCommand));

            contextMenu.Items.Add(MenuItemHelper.QuickCodingMenuItem(QuickCodingCommand));

            contextMenu.Items.Add(new Separator());

            contextMenu.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand, false));

            contextMenu.Items.Add(new Separator());

            contextMenu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
            contextMenu.Items.Add(MenuItemHelper.CopyContentOnlyMenuItem(CopyContentOnlyCommand));
            contextMenu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));


            // The delete label is "Delete from Project" when HasRemoveCoding is set and plain
            // "Delete" otherwise.
            var deleteText = UiStrings.Global__Delete.UiString();
            if (HasRemoveCoding)
                deleteText = UiStrings.Global__Delete_from_Project.UiString();

            // DeleteDisabledReason is handed over so the item can explain why it is disabled.
            contextMenu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, deleteText, DeleteDisabledReason));

            return contextMenu;
        }
        private MenuItem CreateLinkTargetMenu()
        {
            // The icon path is marked culture-neutral so it is not treated as translatable text.
            var linkTarget = MenuItemHelper.GetMenuItem(UiStrings.StandardDocumentBusinessLogic__Create_Link_Target.UiString(), StringExtensions.NlsNeutral("UI/Commands/Quotations/HyperLinkEnd"));

            // Only relation types in the Hyperlink category are offered, sorted by name; if there
            // are none, the submenu is empty.
            var linkTypeQuery = Session.Project.RelationTypes
                .Where(r => r.Category == RelationCategory.Hyperlink)
                .OrderBy(t => t.Name);

            foreach (var linkType in linkTypeQuery)
            {

                // Each entry passes its relation type as CommandParameter, so one shared command
                // serves every link type.
                var linkEntry = new MenuItem
                {
                    Header = linkType.Name,
                    CommandParameter = linkType,
                    Command = CreateLinkTargetCommand
                };

                linkTarget.Items.Add(linkEntry);
            }

            return linkTarget;
        }
    }
}
