/*
 * Builds the document viewer's context-menu commands for copying a selection, removing links, and
 * marking hyperlink sources and targets. They all work against the ProjectUiSession and IUiService
 * taken from one DocumentViewerHost. Each command that changes data passes that step to the UI
 * service as a work-unit callback; the action is built first and executed only inside the
 * callback. Selection-based commands first let a GetOrCreateQuotationHelper create a quotation for
 * the selected text, then act on helper.ExistingQuotation. Creating a link target from a selection
 * is enabled only while LinkSourceManager reports at least one link source for the session.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System.Collections.Generic;
using System.Linq;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.I18N.UiStrings;
using BusinessModel = RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Documents;

public class DocumentViewerContextMenuCommands
{
    /// <summary>
    /// Session and UiService are copied from the host once, in the constructor, so they stay fixed
    /// for this instance's lifetime even if the host's values change later.
    /// </summary>
    private readonly ProjectUiSession Session;
    private readonly IUiService UiService;
    private readonly DocumentViewerHost Host;

    public DocumentViewerContextMenuCommands(DocumentViewerHost host)
    {
        Host = host;
        Session = Host.Session;
        UiService = Host.UiService;
        // The command properties have private setters and are assigned only here, so they are null
        // until the constructor reaches this call.
        CreateCommands();
    }

    private void CreateCommands()
    {
        // The copy and cut commands have no CanExecute delegate, so they guard against a null
        // group inside Execute instead.
        CopySelectionCommand = new GenericCommand<SelectionAnnotationGroup>(CopySelection_Execute);
        CutLinksCommand      = new GenericCommand<QuotationAnnotationGroup>(CutLinksCommand_Execute);

        CreateLinkSourceCommand = new GenericCommand<AnnotationGroup>(CreateLinkSource_CanExecute,
                                                                      CreateLinkSource_Execute);

        CreateLinkTargetCommand = new GenericCommand<HyperLinkEndParameter>(CreateLinkTarget_CanExecute,
                                                                            CreateLinkTarget_Execute);
    }

    public GenericCommand<SelectionAnnotationGroup> CopySelectionCommand { get; private set; }

    private void CopySelection_Execute(SelectionAnnotationGroup annotationGroup)
    {
        if( annotationGroup == null ) return;

        // The property pattern matches only a non-null data object; otherwise the text editor's
        // own copy runs. If Host or DocumentBusinessLogic is null, both branches do nothing
        // because the else branch is also null-conditional.
        if( Host?.DocumentBusinessLogic?.GetDataObjectForSelection(annotationGroup) is { } dataObject )
            DragDropDataExtensions.CopyToClipboard(dataObject);
        else
            Host?.DocumentBusinessLogic?.ExecuteCopyCommandOfTextEditor();
    }

    public GenericCommand<QuotationAnnotationGroup> CutLinksCommand { get; private set; }

    private void CutLinksCommand_Execute(QuotationAnnotationGroup annotationGroup)
    {
        if( annotationGroup == null ) return;

        // Only incoming links whose source is a quotation are removed; incoming links from other
        // entity types are kept.
        var linksToDelete = annotationGroup.Quotation.IncomingLinks.Where( l => l.SourceType == EntityType.Quotation ).ToList();
        // With nothing to delete, the method returns before any work unit is started.
        if( !linksToDelete.Any()) return;

        DeleteLinksAction action = new DeleteLinksAction(Session, linksToDelete);
        UiService.ExecuteWork(false, Global__Unlink.UiString(), wu =>
                                                                {
                                                                   action.Execute(wu);
                                                                   return WorkUnit.WorkOutcome.Success;
                                                                });
    }

    public GenericCommand<AnnotationGroup> CreateLinkSourceCommand { get; private set; }

    private bool CreateLinkSource_CanExecute(AnnotationGroup group)
    {
        // Quotation groups are always accepted. Any other group is cast with as, so a null group
        // or a non-selection group becomes null and IsValidAnotationGroup returns false for it.
        switch( @group )
        {
            case QuotationAnnotationGroup:
                return true;
            default:
                return IsValidAnotationGroup(group as SelectionAnnotationGroup);
        }
    }

    private void CreateLinkSource_Execute(AnnotationGroup group)
    {
        if( group == null ) return;

        // An existing quotation is marked directly by wrapping it in a one-element list; the work
        // runs transactionless, with the same caption string reused for three of its four texts.
        if( group is QuotationAnnotationGroup quotationGroup )
        {
            // mark quotation as link source
            List<Quotation> quotations =
            [
                quotationGroup.Quotation
            ];
            RememberHyperLinkSourcesAction action = new RememberHyperLinkSourcesAction(Session, quotations);
            UiService.ExecuteWorkTransactionless(false, Global__Mark_Quotations_as_Source.UiString(),
                                                 Global__Quotations_Marked_as_Source.UiString(),
                                                 Global__Mark_Quotations_as_Source.UiString(),
                                                 Global__Mark_Quotations_as_Source.UiString(), workUnit =>
                                                 {
                                                    action.Execute(workUnit);
                                                    return WorkUnit.WorkOutcome.Success;
                                                 });
        }

        if( group is SelectionAnnotationGroup selectionGroup )
        {
            // create a new quotation for the current selection in the document
            GetOrCreateQuotationHelper helper = selectionGroup.QuotationHelper;
            if( helper != null )
            {
                // The callback receives the helper's create action, and a work unit is started
                // only when that action reports IsValid.
                helper.EvaluateWithCreateAction(action =>
                                                {
                                                   if( action.IsValid() )
                                                   {
                                                      UiService.ExecuteWork(false, DocumentViewerContextMenuCommands__Create_Hyperlink_Source.UiString(), workUnit =>
                                                                                                                                                         {
                                                                                                                                                            action.Execute(workUnit);
                                                                                                                                                            return WorkUnit.WorkOutcome.Success;
                                                                                                                                                         } );
                                                   }
                                                });
                // ExistingQuotation is read after EvaluateWithCreateAction returns; when it is
                // null, nothing is selected and no source is remembered.
                var quotation = helper.ExistingQuotation;
                if( quotation != null )
                {
                    Host.AnnotationManager.SelectQuotation(quotation);

                    List<Quotation> quotations =
                    [
                        quotation
                    ];
                    RememberHyperLinkSourcesAction createAction = new RememberHyperLinkSourcesAction(Session, quotations);
                    // Unlike the quotation branch above, this remember step passes UiString.Null
                    // as its only text.
                    UiService.ExecuteWorkTransactionless(false, UiString.Null, workUnit =>
                                                                               {
                                                                                  createAction.Execute(workUnit);
                                                                                  return WorkUnit.WorkOutcome.Success;
                                                                               });
                }
            }
        }
    }

    public GenericCommand<HyperLinkEndParameter> CreateLinkTargetCommand { get; private set; }

    private bool CreateLinkTarget_CanExecute(HyperLinkEndParameter parameters)
    {
        // HyperLinkEndParameter is a struct, so the parameter itself cannot be null; only its
        // Group is checked.
        if( parameters.Group == null ) return false;

        if( parameters.Group is QuotationAnnotationGroup quotationGroup )
        {
            var action = new CreateHyperlinkAction(Session, parameters.Relation, quotationGroup.Quotation);
            // For an existing quotation, enablement depends entirely on
            // CreateHyperlinkAction.IsValidForUI for the chosen relation.
            return action.IsValidForUI();
        }

        // for a document selection, at least one link source must exist to create a hyperlink
        return parameters.Group is SelectionAnnotationGroup && AtLeastOneNewLink();
    }

    private void CreateLinkTarget_Execute(HyperLinkEndParameter parameters)
    {
        if( parameters.Group == null ) return;

        if( parameters.Group is QuotationAnnotationGroup quotationGroup )
        {
            var linkAction = new CreateHyperlinkAction(Session, parameters.Relation, quotationGroup.Quotation);
            // Validation runs again inside the work unit. When errors exist, the unit returns
            // Cancel instead of executing the link action.
            UiService.ExecuteWork(true, Global__Create_Hyperlinks.UiString(), workUnit =>
                                                                               {
                                                                                  if( linkAction.GetValidationErrors().Any() )
                                                                                      return WorkUnit.WorkOutcome.Cancel;
                                                                                  linkAction.Execute(workUnit);
                                                                                  return WorkUnit.WorkOutcome.Success;
                                                                               } );
        }

        if( parameters.Group is SelectionAnnotationGroup selectionGroup )
        {
            // create a new quotation for the current selection in the document
            GetOrCreateQuotationHelper helper = selectionGroup.QuotationHelper;
            if( helper != null )
            {
                // The quotation creation and the link creation share one work unit. A validation
                // failure returns Cancel after the quotation action has already executed in that
                // unit.
                helper.EvaluateWithCreateAction(quotationAction =>
                                                {
                                                   if( quotationAction.IsValid() )
                                                   {
                                                      UiService.ExecuteWork(false, Global__Create_Hyperlink.UiString(), wu =>
                                                                                                                             {
                                                                                                                                // execute the quotation action
                                                                                                                                quotationAction.Execute(wu);

                                                                                                                                // create link. Note that the existing quotation is used here even if it differs from the new
                                                                                                                                // quotation, e.g., in case a quotation already exists at the given text range
                                                                                                                                Quotation quotation = helper.ExistingQuotation;
                                                                                                                                // If the helper provides no quotation, only the
                                                                                                                                // quotation action runs and the unit still reports
                                                                                                                                // Success.
                                                                                                                                if( quotation != null )
                                                                                                                                {
                                                                                                                                   var linkAction = new CreateHyperlinkAction(Session, parameters.Relation, quotation);
                                                                                                                                   if( linkAction.GetValidationErrors().Any() )
                                                                                                                                      return WorkUnit.WorkOutcome.Cancel;
                                                                                                                                   linkAction.Execute(wu);
                                                                                                                                }

                                                                                                                                return WorkUnit.WorkOutcome.Success;
                                                                                                                             } );
                                                   }
                                                });
                // Selecting the quotation happens after the work unit, so the viewer highlights
                // whichever quotation the helper ends up exposing.
                Quotation quotation = helper.ExistingQuotation;
                if( quotation != null )
                    Host.AnnotationManager.SelectQuotation(quotation);
            }
        }
    }

    // end hyperlink commands ----------------------------

    // ----------------------------------------------
    // contextMenu and commands helper methods
    private bool AtLeastOneNewLink()
    {
        // A null manager leaves linkSources null through the null-conditional call, which counts
        // as no link source.
        IEnumerable<Quotation> linkSources = LinkSourceManager.GetLinkSourceManager(Session)
                                                              ?.GetLinkSources();
        return linkSources != null && linkSources.Any();
    }

    /// <summary>
    /// Decides whether a selection can become a link source. Null is rejected, a missing or
    /// non-text location is accepted, and a text location needs a non-collapsed TextRange and a
    /// NaturalRange longer than zero. A caret with no selected text therefore yields false.
    /// </summary>
    private bool IsValidAnotationGroup(SelectionAnnotationGroup group)
    {
        if( group == null ) return false;

        // The group is viewed as a LocationBasedAnnotationGroup to reach FinalLocation.
        LocationBasedAnnotationGroup locationGroup = group;

        if( locationGroup.FinalLocation == null ) return true; // means current selection

        if( locationGroup.FinalLocation is not ITextLocation textLocation ) return true;

        if( textLocation.TextRange.IsCollapsed ) return false;

        // A non-collapsed TextRange can still be rejected here when its NaturalRange length is 0.
        return textLocation.NaturalRange.Length > 0;
    }
}

/// <summary>
/// Command parameter for CreateLinkTargetCommand; that command reads Group to choose between the
/// quotation and selection paths, and Relation to build the hyperlink.
/// </summary>
public struct HyperLinkEndParameter
{
    public AnnotationGroup Group { get; set; }
    public SubAnnotation SubAnnotation { get; set; }
    public RelationType Relation { get; set; }

    public Annotation Annotation { get; set; }
}
