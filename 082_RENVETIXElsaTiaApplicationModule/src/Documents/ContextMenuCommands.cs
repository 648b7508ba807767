/*
 * Supplies the commands behind the document viewer's context menu, each exposed as a public
 * GenericCommand bound to a private handler. Handlers take the right-clicked annotation group (an
 * existing quotation or a plain text selection), or a tag, memo or quotation. They either pass it
 * to CommonCommandsImplementation or a service, or build an action and run it through UiService.
 * Selection handlers first let the group's QuotationHelper create a quotation, then select the
 * resulting quotation through Host.AnnotationManager. Hyperlinking spans two commands: one
 * remembers link sources, and the other creates the link, with its selection case enabled only by
 * a session custom property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Services;
using UiStrings = RENVETIX.ElsaTia.ApplicationModules.I18N.I18N.UiStrings;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Documents
{
    public class ContextMenuCommands
    {
        /// <summary>
        /// Takes the session and UI service from the host. These fields must be set before the
        /// shared implementation is built and before CreateCommands binds the handlers, since both
        /// use them.
        /// </summary>
        public ContextMenuCommands(DocumentViewerHost host)
        {
            Host = host;
            Session = Host.Session;
            UiService = Host.UiService;

            Implementation = new CommonCommandsImplementation(Session, UiService);

            CreateCommands();
        }

        /// <summary>
        /// Copied from the host once, in the constructor; used by the actions, services and the
        /// quotation-creating handlers.
        /// </summary>
        private ProjectUiSession Session;

        private IUiService UiService;

        private DocumentViewerHost Host;

        /// <summary>
        /// Shared helper that handles comment editing, coding, in vivo coding, quick coding and
        /// network views for this viewer.
        /// </summary>
        private CommonCommandsImplementation Implementation;

        /// <summary>
        /// Wires every public command to its handler. QuickCodingCommand and
        /// CreateLinkTargetCommand also get a CanExecute predicate; all others pass only a handler.
        /// </summary>
        private void CreateCommands()
        {
            EditCommentEntityCommand = new GenericCommand<QuotationAnnotationGroup>(EditCommentEntity_Execute);
            OpenInNetworkViewCommand = new GenericCommand<QuotationAnnotationGroup>(OpenInNetworkView_Execute);
            DeleteQuotationCommand = new GenericCommand<QuotationAnnotationGroup>(DeleteQuotation_Execute);
            RenameQuotationCommand = new GenericCommand<QuotationAnnotationGroup>(RenameQuotation_Execute);
            CopyCommand = new GenericCommand<AnnotationGroup>(Copy_Execute);
            CreateFreeQuotationCommand = new GenericCommand<SelectionAnnotationGroup>(CreateFreeQuotation_Execute);
            CodingCommand = new GenericCommand<AnnotationGroup>(CodingCommand_Execute);
            CodeInVivoCommand = new GenericCommand<AnnotationGroup>(CodeInVivo_Execute);
            QuickCodingCommand = new GenericCommand<AnnotationGroup>(QuickCoding_CanExecute, QuickCoding_Execute);
            CutLinksCommand = new GenericCommand<QuotationAnnotationGroup>(CutLinksCommand_Execute);
            CreateLinkSourceCommand = new GenericCommand<AnnotationGroup>(CreateLinkSource_Execute);
            CreateLinkTargetCommand = new GenericCommand<HyperLinkEndParameter>(CreateLinkTarget_CanExecute, CreateLinkTarget_Execute);
            ShowQuotationsCommand = new GenericCommand<Tag>(ShowQuotations_Execute);
            ShowMemoCommand = new GenericCommand<Memo>(ShowMemo_Execute);
            ShowHyperlinkCommand = new GenericCommand<Quotation>(ShowHyperlink_Execute);
        }

        // EditCommentEntityCommand
        public GenericCommand<QuotationAnnotationGroup> EditCommentEntityCommand { get; private set; }

        /// <summary>
        /// Opens the comment editor for the group's quotation and passes the stored window-position
        /// setting.
        /// </summary>
        private void EditCommentEntity_Execute(QuotationAnnotationGroup annotationGroup)
        {
            if (annotationGroup == null) return;

            var q = annotationGroup.Quotation;
            Implementation.EditComment(q, LastEntityCommentWindowPosition);
        }

        // CopyCommand
        public GenericCommand<AnnotationGroup> CopyCommand { get; private set; }

        private void Copy_Execute(AnnotationGroup annotationGroup)
        {
            if (annotationGroup == null) return;

            if (annotationGroup is QuotationAnnotationGroup quotationAnnotationGroup)
            {
                var q = quotationAnnotationGroup.Quotation;
            }
        }

        // ShowQuotationsCommand
        public GenericCommand<Tag> ShowQuotationsCommand { get; private set; }

        /// <summary>
        /// Opens a floating quotation reader for every quotation coded with the given tag.
        /// </summary>
        private void ShowQuotations_Execute(Tag tag)
        {
            if (tag == null) return;

            OpenQuotationReaderService.Execute
            (
                Session, new OpenQuotationReaderService.Parameters
                {
                    Entity = tag,
                    Floating = true,
                    UiService = UiService
                }
            );
        }

        // ShowMemoCommand
        public GenericCommand<Memo> ShowMemoCommand { get; private set; }

        /// <summary>
        /// Opens the memo editor. The call is marked as mouse-initiated because it comes from a
        /// context menu click.
        /// </summary>
        private void ShowMemo_Execute(Memo memo)
        {
            if (memo == null) return;

            EditMemoService.Execute
            (
                Session, new EditMemoService.Parameters { Memo = memo, UiService = UiService, WasMouseInitiated = true });
        }

        // ShowHyperlinkCommand
        public GenericCommand<Quotation> ShowHyperlinkCommand { get; private set; }

        /// <summary>
        /// Runs the quotation's default action, such as following a hyperlink, through
        /// DefaultQuotationActionService.
        /// </summary>
        private void ShowHyperlink_Execute(Quotation quotation)
        {
            if (quotation == null) return;

            DefaultQuotationActionService.Execute
            (
                Session, new DefaultQuotationActionService.Parameters
                    {Quotation = quotation, WasMouseInitiated = true}
            );
        }

        // CodingCommand
        public GenericCommand<AnnotationGroup> CodingCommand { get; private set; }

        /// <summary>
        /// An existing quotation is coded directly. A raw selection goes to the overload that also
        /// receives Host, so the coding can apply to the selected text.
        /// </summary>
        private void CodingCommand_Execute(AnnotationGroup group)
        {
            if (group == null) return;

            if (group is QuotationAnnotationGroup quotationAnnotationGroup)
            {
                var q = quotationAnnotationGroup.Quotation;
                Implementation.AddCoding(quotationAnnotationGroup, Host);
            }

            if (group is SelectionAnnotationGroup selectionAnnotationGroup)
            {
                Implementation.AddCoding(selectionAnnotationGroup, Host);
            }
        }

        // CodeInVivoCommand
        public GenericCommand<AnnotationGroup> CodeInVivoCommand { get; private set; }

        /// <summary>
        /// Same split as CodingCommand, but with else-if, so at most one branch runs.
        /// </summary>
        private void CodeInVivo_Execute(AnnotationGroup group)
        {
            if (group == null) return;

            if (group is QuotationAnnotationGroup quotationAnnotationGroup)
            {
                Implementation.CodeInVivo(quotationAnnotationGroup, Host);
            }

            else if (group is SelectionAnnotationGroup selectionAnnotationGroup)
            {
                Implementation.CodeInVivo(selectionAnnotationGroup, Host);
            }
        }

        // QuickCodingCommand
        public GenericCommand<AnnotationGroup> QuickCodingCommand { get; private set; }

        /// <summary>
        /// Ignores the group. The command is enabled only if the session has at least one last-used
        /// tag, so a null or empty list disables it.
        /// </summary>
        private bool QuickCoding_CanExecute(AnnotationGroup group)
        {
            bool canExecute = (Session.LastUsedTags != null && Session.LastUsedTags.Count() > 0);
            return canExecute;
        }

        /// <summary>
        /// An existing quotation is wrapped in a one-element list for the list-based overload. A
        /// selection goes to the overload that uses Host to resolve the selected text.
        /// </summary>
        private void QuickCoding_Execute(AnnotationGroup group)
        {
            if (group == null) return;

            if (group is QuotationAnnotationGroup quotationAnnotationGroup)
            {
                var q = quotationAnnotationGroup.Quotation;
                Implementation.QuickCoding(new List<Quotation> { q });
            }

            if (group is SelectionAnnotationGroup selectionAnnotationGroup)
            {
                Implementation.QuickCoding(selectionAnnotationGroup, Host);
            }
        }

        // CreateFreeQuotationCommand
        public GenericCommand<SelectionAnnotationGroup> CreateFreeQuotationCommand { get; private set; }

        /// <summary>
        /// Turns the current text selection into a quotation without coding it. Returns early when
        /// there is no group or no QuotationHelper.
        /// </summary>
        private void CreateFreeQuotation_Execute(SelectionAnnotationGroup group)
        {
            if (group == null) return;

            var quotationHelper = @group.QuotationHelper;
            if (quotationHelper == null) return;

            // The helper calls back with a create action. The action runs only if valid, inside an
            // undoable work unit with its own undo title, so an invalid selection creates nothing.
            quotationHelper.EvaluateWithCreateAction(createQuotationAction =>
            {
                if (createQuotationAction.IsValid())
                {
                    UiService.ExecuteWork(false, UiStrings.ContextMenuCommands__CreateFreeQuotation_Execute__Execute_undoTitle.UiString(),
                        workUnit => { createQuotationAction.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });
                }
            });

            // Read after the callback so that whatever quotation the helper now holds gets
            // selected in the viewer. If it holds none, the selection is left unchanged.
            Quotation newQuotation = quotationHelper.ExistingQuotation;
            if (newQuotation != null)
            {
                Host.AnnotationManager.SelectQuotation(newQuotation);
            }
        }

        // CutLinksCommand
        public GenericCommand<QuotationAnnotationGroup> CutLinksCommand { get; private set; }

        /// <summary>
        /// Removes all incoming links whose source is another quotation. Links from other entity
        /// types are kept.
        /// </summary>
        private void CutLinksCommand_Execute(QuotationAnnotationGroup annotationGroup)
        {
            if (annotationGroup == null) return;

            // Materialized once, so the empty check and the delete action work on the same set of
            // links.
            var sourceLinks = annotationGroup.Quotation.IncomingLinks.Where(l => l.SourceType == EntityType.Quotation)
                .ToList();
            // With no matching links, no work unit runs and no undo entry is added.
            if (sourceLinks.Count() == 0) return;

            var deleteLinksAction = new DeleteLinksAction(Session, sourceLinks);

            UiService.ExecuteWork(false, UiStrings.ContextMenuCommands__CutLinksCommand_Execute__Execute_undoTitle.UiString(), workUnit => { deleteLinksAction.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });
        }

        // CreateLinkSourceCommand
        public GenericCommand<AnnotationGroup> CreateLinkSourceCommand { get; private set; }

        /// <summary>
        /// Records the quotation (or a quotation created from the selection) as the source of a
        /// future hyperlink. CreateLinkTargetCommand later uses these sources.
        /// </summary>
        private void CreateLinkSource_Execute(AnnotationGroup group)
        {
            if (group == null) return;

            if (group is QuotationAnnotationGroup quotationAnnotationGroup)
            {
                var q = quotationAnnotationGroup.Quotation;

                var selectedQuotations = new List<Quotation>();
                selectedQuotations.Add(q);
                // Built over a one-element list holding the right-clicked quotation.
                var action = new RememberHyperLinkSourcesAction(Session, selectedQuotations);
                // Runs without a transaction, passing four UI strings. No quotation is created on
                // this path.
                UiService.ExecuteWorkTransactionless(false, 
                    UiStrings.QuotationsManagerViewModel__HyperLinkStartCommand_Execute.UiString(),
                    UiStrings.QuotationsManagerViewModel__HyperLinkStartCommand_Execute2.UiString(),
                    UiStrings.QuotationsManagerViewModel__HyperLinkStartCommand_Execute3.UiString(),
                    UiStrings.QuotationsManagerViewModel__HyperLinkStartCommand_Execute4.UiString(),
                    workUnit => { action.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });
            }

            // Selection path: creating the quotation and remembering it as a source happen in two
            // separate work units.
            if (group is SelectionAnnotationGroup selectionAnnotationGroup)
            {
                var quotationHelper = selectionAnnotationGroup.QuotationHelper;
                if (quotationHelper != null)
                {
                    // The quotation is created only if the helper's action is valid, and under its
                    // own undo title.
                    quotationHelper.EvaluateWithCreateAction(createQuotationAction =>
                    {
                        if (createQuotationAction.IsValid())
                        {
                            UiService.ExecuteWork
                                (false, UiStrings.ContextMenuCommands__CreateLinkSource_Execute__Execute_undoTitle.UiString(),
                                    workUnit => { createQuotationAction.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });
                        }
                    });

                    // Only runs if the helper ended up with a quotation. Otherwise nothing is
                    // selected or remembered.
                    Quotation newQuotation = quotationHelper.ExistingQuotation;
                    if (newQuotation != null)
                    {
                        Host.AnnotationManager.SelectQuotation(newQuotation);

                        var selectedQuotations = new List<Quotation>();
                        selectedQuotations.Add(newQuotation);
                        var createAction = new RememberHyperLinkSourcesAction(Session, selectedQuotations);
                        // This transactionless call passes UiString.Null for all four texts,
                        // unlike the quotation path.
                        UiService.ExecuteWorkTransactionless(false, UiString.Null, UiString.Null, 
                            UiString.Null, UiString.Null, 
                            workUnit => { createAction.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });
                    }
                }
            } // end selection
        } // end execute

        // CreateLinkTargetCommand
        public GenericCommand<HyperLinkEndParameter> CreateLinkTargetCommand { get; private set; }

        /// <summary>
        /// For an existing quotation, builds a temporary CreateHyperlinkAction only to ask
        /// IsValidForUI. For a selection no quotation exists yet, so it only checks that stored
        /// link sources exist. Any other group type, or a null group, disables the command.
        /// </summary>
        private bool CreateLinkTarget_CanExecute(HyperLinkEndParameter parameters)
        {
            if (parameters.Group == null) return false;

            var quotationAnnotationGroup = parameters.Group as QuotationAnnotationGroup;
            if (quotationAnnotationGroup != null)
            {
                var q = quotationAnnotationGroup.Quotation;

                var action = new CreateHyperlinkAction(Session, parameters.Relation, q);

                return action.IsValidForUI();
            }

            var selectionAnnotationGroup = parameters.Group as SelectionAnnotationGroup;
            if (selectionAnnotationGroup != null)
            {
                return AtLeaseOneNewLink();
            }

            return false;
        }

        /// <summary>
        /// Links the chosen relation to the target quotation. Reads parameters.Group without a null
        /// check on parameters itself, so callers must always pass a parameter object.
        /// </summary>
        private void CreateLinkTarget_Execute(HyperLinkEndParameter parameters)
        {
            if (parameters.Group == null) return;

            var quotationAnnotationGroup = parameters.Group as QuotationAnnotationGroup;
            if (quotationAnnotationGroup != null)
            {
                var q = quotationAnnotationGroup.Quotation;

                var action = new CreateHyperlinkAction(Session, parameters.Relation, q);
                // Existing quotation: a single undoable work unit creates the hyperlink.
                UiService.ExecuteWork(true, UiStrings.QuotationsManagerViewModel__SetRelationType_Execute.UiString(),
                    workUnit => { action.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });
            }

            // Checked separately rather than with else, but a group that is a quotation group
            // returns no selection group here.
            var selectionAnnotationGroup = parameters.Group as SelectionAnnotationGroup;
            if (selectionAnnotationGroup != null)
            {
                var quotationHelper = selectionAnnotationGroup.QuotationHelper;
                if (quotationHelper != null)
                {
                    quotationHelper.EvaluateWithCreateAction(quotationAction =>
                    {
                        if (quotationAction.IsValid())
                        {
                            // Quotation creation and linking share one work unit, so one undo step
                            // reverses both.
                            UiService.ExecuteWork
                            (
                                false, UiStrings.ContextMenuCommands__CreateLinkTarget_Execute__Execute_undoTitle.UiString(),
                                workUnit =>
                                {
                                    // create quotation if not existing ...
                                    quotationAction.Execute(workUnit);

                                    // Re-read after the create action inside the same work unit.
                                    // The link is only made if a quotation now exists.
                                    Quotation quotation = quotationHelper.ExistingQuotation;
                                    if (quotation != null)
                                    {
                                        // ... and link it
                                        var linkAction = new CreateHyperlinkAction(Session, parameters.Relation,
                                            quotation);
                                        linkAction.Execute(workUnit);
                                    }

                                    return WorkUnit.WorkOutcome.Success;
                                }
                            );
                        }
                    });

                    // After the work completes, the quotation is selected in the viewer, as in the
                    // other selection handlers.
                    Quotation newQuotation = quotationHelper.ExistingQuotation;
                    if (newQuotation != null)
                    {
                        Host.AnnotationManager.SelectQuotation(newQuotation);
                    }
                }
            }
        } // end execute

        /// <summary>
        /// Returns false if the session property is missing, is not an IEnumerable&lt;Quotation&gt;
        /// (the 'as' cast yields null), or is empty. Count() enumerates the stored sequence.
        /// </summary>
        private bool AtLeaseOneNewLink()
        {
            IEnumerable<Quotation> storedTargets = Session.GetCustomProperty(CustomProppertyName) as IEnumerable<Quotation>;

            return (storedTargets != null && storedTargets.Count() > 0);
        }

        public GenericCommand<QuotationAnnotationGroup> RenameQuotationCommand { get; private set; }

        /// <summary>
        /// Opens the shared rename dialog with a client that renames this quotation.
        /// </summary>
        private void RenameQuotation_Execute(QuotationAnnotationGroup annotationGroup)
        {
            if (annotationGroup == null) return;

            var q = annotationGroup.Quotation;

            UI.Controls.Dialogs.RenameDialog.Rename(UiService, new Managers.Quotations.RenameQuotationRenameDialogClient(Session, q));
        }

        public GenericCommand<QuotationAnnotationGroup> DeleteQuotationCommand { get; private set; }

        /// <summary>
        /// Deletes only the right-clicked quotation, wrapped in a one-element array, as one
        /// undoable work unit whose undo text comes from the quotations manager strings.
        /// </summary>
        private void DeleteQuotation_Execute(QuotationAnnotationGroup annotationGroup)
        {
            if (annotationGroup == null) return;

            Quotation[] quotationList = { annotationGroup.Quotation };
            var action = new DeleteQuotationsAction(Session, quotationList);

            UiService.ExecuteWork(false, UiStrings.QuotationsManagerViewModel__GetDeleteItemsExecuteWorkInfo__undoText.UiString(), 
                workUnit => { action.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });    
        }

        public GenericCommand<QuotationAnnotationGroup> OpenInNetworkViewCommand { get; private set; }

        /// <summary>
        /// Opens a network view holding just this quotation. It is passed as an Entity list, the
        /// type the implementation expects.
        /// </summary>
        private void OpenInNetworkView_Execute(QuotationAnnotationGroup annotationGroup)
        {
            if (annotationGroup == null) return;

            var q = annotationGroup.Quotation;

            Implementation.OpenNetworkView(new List<Entity>() { q });
        }

        /// <summary>
        /// Session custom-property key that AtLeaseOneNewLink reads the stored hyperlink sources
        /// from.
        /// </summary>
        private string CustomProppertyName = "HyperlinkSource".NlsNeutral();

        /// <summary>
        /// Static, so all instances share one user-project setting, identified by a fixed Guid. It
        /// is passed to EditComment with each comment edit.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastEntityCommentWindowPosition =
            new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{A54882AF-6281-477B-AFC8-30D1EA524186}".NlsNeutral())));
    }
}
