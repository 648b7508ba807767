using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.DragAndDrop;

namespace RENVETIX.ElsaTia.UI.Documents
{
    public abstract partial class DocumentBusinessLogic
    {
        #region Commands

        /// <summary>
        /// Opens the coding tool for the selected quotation or free selection.
        /// </summary>
        public CompoundCommand CodingCommand { get; private set; }

        /// <summary>
        /// Creates a quotation from the current free selection.
        /// </summary>
        public CompoundCommand CreateFreeQuotationCommand { get; private set; }

        /// <summary>
        /// Gets the cut command of this business logic (see <see cref="ICutCopyPasteProvider"/>).
        /// </summary>
        public ICommand CutCommand { get; protected set; }

        /// <summary>
        /// Gets the copy command of this business logic (see <see cref="ICutCopyPasteProvider"/>).
        /// </summary>
        public ICommand CopyCommand { get; protected set; }

        /// <summary>
        /// Gets the paste command of this business logic (see <see cref="ICutCopyPasteProvider"/>).
        /// </summary>
        public ICommand PasteCommand { get; protected set; }

        /// <summary>
        /// Creates the commands of the business logic; called once by the constructor.
        /// </summary>
        private void CreateCommands()
        {
            // Commands that act on the selection are re-evaluated when the free selection or the
            // first selected annotation group changes.
            CodingCommand = CreateSelectionCommand(CodingCommand_CanExecute, CodingCommand_Executed);
            CodeInVivoCommand = CreateSelectionCommand(CodeInVivo_CanExecute, CodeInVivo_Executed);
            QuickCodingCommand = CreateSelectionCommand(QuickCodingCommand_CanExecute, QuickCodingCommand_Executed);
            CreateFreeQuotationCommand = CreateSelectionCommand(CreateFreeQuotation_CanExecute, CreateFreeQuotation_Executed);
            CopySelectionToClipboardCommand = CreateSelectionCommand(CopySelectionToClipboard_CanExecute, CopySelectionToClipboard_Execute);

            FollowHyperlinkCommand = new GenericCommand<HyperlinkSubAnnotation>(FollowHyperlink_Execute);
            OpenDocumentsInDocumentTableCommand = new GenericCommand(OpenDocumentsInDocumentTable_Executed);

            // Commands that depend on the shown document are re-evaluated when the host's source
            // changes.
            RenameF2Command = this.CreatePropertyObserverCommand(RenameF2Command_CanExecuted, RenameF2Command_Executed, s => s.DocumentViewerHost, h => h.Source);
            EditCommentCommand = this.CreatePropertyObserverCommand(EditCommentCommand_CanExecute, EditCommentCommand_Executed, s => s.DocumentViewerHost, h => h.Source);
            BrowseGeoLocationCommand = this.CreatePropertyObserverCommand(BrowseGeoLocation_CanExecute, BrowseGeoLocation_Executed, s => s.DocumentViewerHost, h => h.Source);
            RenumberQuotationsCommand = this.CreatePropertyObserverCommand(RenumberQuotationsCommand_CanExecute, RenumberQuotationsCommand_Execute, s => s.DocumentViewerHost, h => h.Source);

            DeleteMarginItemCommand = new ObserverCommand(DeleteMarginItem_CanExecute, DeleteMarginItem_Executed);
            UnlinkAllFromQuotationCommand = new ObserverCommand(UnlinkAllFromQuotation_CanExecute, UnlinkAllFromQuotation_Executed);
            DeleteLinksCommand = new ObserverCommand(DeleteLinks_CanExecute, DeleteLinks_Executed);
            ReverseLinkCommand = new ObserverCommand(ReverseLinks_CanExecute, ReverseLinks_Executed);
            SetRelationTypeCommand = new ObserverCommand(SetRelationType_CanExecute, SetRelationType_Execute);

            // Viewers that edit text replace these; by default copy puts the selection on the
            // clipboard and cut and paste do nothing.
            CopyCommand = CopySelectionToClipboardCommand;
            CutCommand = new DefaultCutCopyPasteCommand();
            PasteCommand = new DefaultCutCopyPasteCommand();
        }

        /// <summary>
        /// Creates a command that runs once and whose state follows the annotation manager's free
        /// selection and first selected annotation group.
        /// </summary>
        private CompoundCommand CreateSelectionCommand(ObserverCommand.CanExecuteHandler canExecute, ObserverCommand.ExecuteHandler execute)
        {
            var command = new CompoundCommand { ExecuteBehavior = CompoundCommand.ExecuteBehaviorEnum.ExecuteOne };
            command.Commands.Add(this.CreatePropertyObserverCommand(canExecute, execute, s => s.DocumentViewerHost.AnnotationManager, m => m.FreeSelection));
            command.Commands.Add(this.CreatePropertyObserverCommand(canExecute, execute, s => s.DocumentViewerHost.AnnotationManager, m => m.FirstSelectedAnnotationGroup));
            return command;
        }

        #endregion Commands

        #region Free Quotation

        private void CreateFreeQuotation_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {
            try
            {
                CheckSelection();
            }
            catch (InvalidRunIdException)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = CheckFreeSelection()?.QuotationHelper?.QuotationWillBeAvailable() == true;
        }

        private void CreateFreeQuotation_Executed(object sender, ObserverCommand.ExecuteEventArgs e)
        {
            CreateQuotationFromSelection();
        }

        /// <summary>
        /// Creates a quotation for the current free selection (or takes the one that already
        /// covers it) and selects it.
        /// </summary>
        protected virtual void CreateQuotationFromSelection()
        {
            var quotationHelper = CheckFreeSelection()?.QuotationHelper;
            if (quotationHelper == null) return;

            quotationHelper.EvaluateWithCreateAction(createQuotationAction =>
            {
                if (createQuotationAction.IsValid())
                {
                    DocumentViewerHost.UiService.ExecuteWork(false, UiStrings.Global__Create_Quotation.UiString(), workUnit =>
                    {
                        createQuotationAction.Execute(workUnit);
                        return WorkUnit.WorkOutcome.Completed;
                    });
                }
            });

            // Covers both a quotation just created and one that already existed for the selection.
            var quotation = quotationHelper.ExistingQuotation;
            if (quotation != null)
            {
                MakeSureThatQuotationIsSelected(quotation);
            }
        }

        /// <summary>
        /// Selects the specified <see cref="Quotation"/> unless it is already the first selected quotation.
        /// </summary>
        protected void MakeSureThatQuotationIsSelected(Quotation quotation)
        {
            if (quotation == null) return;
            var annotationManager = DocumentViewerHost?.AnnotationManager;
            if (annotationManager == null) return;
            if ((annotationManager.FirstSelectedAnnotationGroup as QuotationAnnotationGroup)?.Quotation == quotation) return;
            annotationManager.SelectQuotation(quotation);
        }

        #endregion Free Quotation

        #region Coding

        /// <summary>
        /// Whether the specified action exists and passes its validation.
        /// </summary>
        protected static bool CanExecute(IBusinessAction action)
        {
            return action != null && action.IsValid();
        }

        /// <summary>
        /// Executes a coding action in a work unit; <paramref name="afterCoding"/> runs in the same
        /// work unit. A single quotation created or coded by the action is selected afterwards.
        /// </summary>
        private void ExecuteCodingAction(CodingAction action, UiString undoTitle, UiString caption, UiString successMessage, Func<WorkUnit, bool> afterCoding = null)
        {
            if (action == null) return;

            QuotationCodingResult result = null;
            DocumentViewerHost.UiService.ExecuteWork(false, undoTitle, caption, UiStrings.Global__Saving_Work.UiString(), successMessage, UiString.Null, UiString.Null, workUnit =>
            {
                result = action.Execute(workUnit);
                if (afterCoding != null && !afterCoding(workUnit))
                {
                    return WorkUnit.WorkOutcome.Aborted;
                }
                return WorkUnit.WorkOutcome.Completed;
            });

            MakeSureThatQuotationIsSelected(result?.GetSingleQuotation());
        }

        #endregion Coding

        #region Drag Drop helpers

        /// <summary>
        /// Entities that can be dropped onto the document: codes, memos, quotations and links.
        /// </summary>
        protected virtual bool IsDropableEntity(Entity entity)
        {
            return entity is Tag || entity is Memo || entity is Quotation || entity is Link;
        }

        /// <summary>
        /// Validates a link action the way a drop validates it, without executing it.
        /// </summary>
        protected DragDropEffects? CheckCanExecuteLinkAction(LinkAction action)
        {
            var session = DocumentViewerHost?.Session;
            var uiService = DocumentViewerHost?.UiService;
            if (action == null || session == null || uiService == null) return null;

            var actions = new ActionsCollection();
            actions.AddAction(action);
            return LinkingHelper.ValidateLinkActions(session, uiService, actions);
        }

        /// <summary>
        /// Gets the action that links the specified entities to the target.
        /// </summary>
        protected virtual IBusinessAction GetLinkAction(IEnumerable<Entity> entities, Entity target)
        {
            return new LinkAction(DocumentViewerHost.Session, entities, target);
        }

        /// <summary>
        /// Drops entities onto a link in the margin: the entities are linked to the local entity.
        /// Without Ctrl the dropped-on link is replaced (deleted); with Ctrl it stays.
        /// </summary>
        private DropOperation PerformEntityLinkDrop(IEnumerable<Entity> sourceEntities, Link targetLink, Entity localEntity, DragDropKeyStates keyStates)
        {
            if (targetLink == null || localEntity == null) return DropOperation.None;

            // Smart tags cannot be linked.
            var entities = sourceEntities.Where(e => !(e is Tag tag && tag.IsSmart)).ToList();
            if (!entities.Any()) return DropOperation.None;

            var linkAction = GetLinkAction(entities, localEntity);

            if (keyStates.HasFlag(DragDropKeyStates.ControlKey))
            {
                return DropOperation.Create(DragDropEffects.Copy, UiString.Null, [linkAction]);
            }

            var names = string.Join(", ", entities.Select(e => e.Name));
            var undoTitle = targetLink.RelationType.Category == RelationCategory.Hyperlink
                ? string.Format(UiStrings.DocumentBusinessLogic_LocalSelectSession__Replace_Hyperlink_with_〳0〵, names).UiString()
                : string.Format(UiStrings.DocumentBusinessLogic_LocalSelectSession__Replace_Coding_with_〳0〵, names).UiString();

            return DropOperation.Create(DragDropEffects.Move, undoTitle, [linkAction, new DeleteLinksAction(DocumentViewerHost.Session, [targetLink])]);
        }

        #endregion Drag Drop helpers
    }
}
