/*
 * Implements link commands for a document viewer's annotations: cutting every link of a selected
 * quotation, deleting the selected links, reversing them, and selecting links again afterwards.
 * Each command gathers Link objects from LinkSubAnnotation items and builds a session action. It
 * checks IsValid before doing anything, then hands the action's Execute to the UI service's
 * ExecuteWork, so it runs as an asynchronous work unit with status text. The reverse command also
 * passes a completion delegate that calls SelectLinks. That selects the reversed links again and
 * notifies the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;

namespace RENVETIX.ElsaTia.UI.Documents;

partial class DocumentBusinessLogic
{
    #region Unlink All from Quotation

    void UnlinkAllFromQuotation_Executed(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        // Only the first selected group is considered, and only if it is a quotation group that
        // has a quotation.
        var quotationAnnotationGroup = this.DocumentViewerHost?.AnnotationManager?.SelectedAnnotationGroups?.FirstItem as QuotationAnnotationGroup;
        if (quotationAnnotationGroup?.Quotation is null) return;
        var fullQuotationAnnotation = quotationAnnotationGroup.Annotations?.OfType<FullQuotationAnnotation>().FirstOrDefault();
        // The links come from the sub-annotations of the group's FullQuotationAnnotation. Other
        // annotation types in the group are ignored.
        var links = fullQuotationAnnotation?.SubAnnotation.OfType<LinkSubAnnotation>().Select(lsa => lsa.Link).ToArray();
        if (links?.Length == 0) return;
        // A single DeleteLinksAction covers all links, so they are removed in one work unit.
        var action = new DeleteLinksAction(this.DocumentViewerHost.Session, links);
        if (!action.IsValid()) return;
        var ulab = UiStrings.DocumentBusinessLogic_LocalSelectSession__Cut_all_links.UiString();
        var ulaa = UiStrings.Global__Cutting_Link.UiString();
        var ulas = UiStrings.DocumentBusinessLogic_LocalSelectSession__Link_from_Quotation_cut.UiString();
        // The three strings fill the texts of the work dialog. No completion delegate is passed
        // here, so nothing is selected again afterwards.
        this.DocumentViewerHost.UiService.ExecuteWork(false, ulab, ulaa, UiString.Null, ulas, UiString.Null, UiString.Null, (AsyncWorkUnit wu) =>
        {
            wu.AsyncClient.StatusText = UiStrings.Global__Please_wait〳Ellipsis〵.UiString();
            action.Execute(wu);
            return WorkUnit.WorkOutcome.Success;
        });
    }

    #endregion

    #region Delete Link

    public ObserverCommand DeleteLinksCommand { get; private set; }

    void DeleteLinks_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        // The command is disabled when the selection holds no link sub-annotations, or when the
        // combined delete action for all of them is invalid.
        var links = this.DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.OfType<LinkSubAnnotation>().Select(lsa => lsa.Link).ToArray();
        if (links.Length == 0)
        {
            e.CanExecute = false;
            return;
        }
        var action = new DeleteLinksAction(this.DocumentViewerHost.Session, links);
        e.CanExecute = action.IsValid();
    }

    void DeleteLinks_Executed(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        var links = this.DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.OfType<LinkSubAnnotation>().Select(lsa => lsa.Link).ToArray();
        if (links.Length == 0) return;
        // The executed handler repeats the can-execute checks, because the selection may have
        // changed since the command was enabled.
        var dlsa = new DeleteLinksAction(this.DocumentViewerHost.Session, links);
        if (!dlsa.IsValid()) return;
        var dlsab = UiStrings.Global__Link_is_Cut.UiString();
        var dlsaa = UiStrings.Global__Cutting_Link.UiString();
        var dlsas = UiStrings.DocumentBusinessLogic_LocalSelectSession__Cutting_link_from_Quotation.UiString();
        this.DocumentViewerHost.UiService.ExecuteWork(false, dlsab, dlsaa, UiString.Null, dlsas, UiString.Null, UiString.Null, (AsyncWorkUnit wu) =>
        {
            wu.AsyncClient.StatusText = UiStrings.Global__Please_wait〳Ellipsis〵.UiString();
            dlsa.Execute(wu);
            return WorkUnit.WorkOutcome.Success;
        });
    }

    #endregion

    #region Reverse Link

    public ObserverCommand ReverseLinkCommand { get; private set; }

    void ReverseLinks_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        var links = this.DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.OfType<LinkSubAnnotation>().Select(lsa => lsa.Link).ToArray();
        if (links.Length == 0)
        {
            e.CanExecute = false;
            return;
        }
        // The command is enabled if at least one selected link's reverse action is valid and
        // carries no SymmetricLinkPointlessReverseWarning. The remaining links do not need to
        // qualify.
        e.CanExecute = links.Any(link =>
        {
            var action = new ReverseLinkAction(this.DocumentViewerHost.Session, link);
            return action.IsValid() &&
                   !action.GetValidationWarnings().OfType<SymmetricLinkPointlessReverseWarning>().Any();
        });
    }


    void ReverseLinks_Executed(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        // The sub-annotations are kept so that the completion delegate can select each link again
        // together with its local entity.
        var lsas = this.DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.OfType<LinkSubAnnotation>().ToArray();
        var links = lsas.Select(lsa => lsa.Link).ToArray();
        if (links.Length == 0) return;
        this.DocumentViewerHost.UiService.ExecuteWork(false, UiStrings.Global__Reverse_Link_1.UiString(), UiStrings.Global__Reversing_Links.UiString(), UiString.Null, delegate(RENVETIX.ElsaTia.Common.Async.IWorker w, WorkUnit wu)
        {
            SelectLinks(lsas.Select(lsa => new Tuple<Link, Entity>(lsa.Link, lsa.LocalEntity)));
            this.DocumentViewerHost.UiService.Notify(UiStrings.DocumentBusinessLogic_LocalSelectSession__Link_Reversed.UiString());
        }, null, null, (AsyncWorkUnit wu) =>
        {
            wu.AsyncClient.StatusText = UiStrings.Global__Please_wait〳Ellipsis〵.UiString();
            // Each link gets its own action, and invalid ones are skipped without notice. A mixed
            // selection therefore reverses only the valid links and still returns Success.
            foreach (var link in links)
            {
                var action = new ReverseLinkAction(this.DocumentViewerHost.Session, link);
                if (!action.IsValid()) continue;
                action.Execute(wu);
            }
            return WorkUnit.WorkOutcome.Success;
        });
    }

    /// <summary>
    /// This overload forwards to the enumerable version.
    /// </summary>
    internal void SelectLinks(params Tuple<Link, Entity>[] links) => SelectLinks((IEnumerable<Tuple<Link, Entity>>)links);

    /// <summary>
    /// Marks as selected each link sub-annotation of every FullQuotationAnnotation whose Link and
    /// RemoteEntity match a tuple. Existing selections are never cleared. For example, the tuple
    /// (L, E) selects a sub-annotation only if its Link is L and its RemoteEntity is E.
    /// </summary>
    internal void SelectLinks(IEnumerable<Tuple<Link, Entity>> links)
    {
        // Null or empty input returns before any annotation is scanned.
        if (links is null) return;
        if (!links.Any()) return;
        foreach (var quotationAnnotationBase in this.DocumentViewerHost.AnnotationManager.Annotations.OfType<FullQuotationAnnotation>())
        {
            foreach (var subAnnotation in quotationAnnotationBase.SubAnnotation.OfType<LinkSubAnnotation>())
            {
                if (links.Any(tuple => tuple.Item1 == subAnnotation.Link && tuple.Item2 == subAnnotation.RemoteEntity))
                {
                    subAnnotation.IsSelected = true;
                }
            }
        }
    }

    #endregion
}
