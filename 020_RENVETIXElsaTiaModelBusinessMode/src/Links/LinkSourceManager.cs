using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

/// <summary>
/// One instance per project session, kept in a session custom property and released when the
/// session closes.
/// </summary>
public class LinkSourceManager
{
    private ProjectSession ProjectSession;
    private QueryCollection<Quotation> CollectionToBeObserved =>
        (ProjectSession?.Project as IQueryContext<Quotation>)?.AllQueryElements;

    private IEnumerable<Quotation> LinkSources = Array.Empty<Quotation>();

    private LinkSourceManager(ProjectSession projectSession)
    {
        ProjectSession = projectSession;
        // The session then holds a reference to this manager until Release unsubscribes.
        projectSession.Closed += ProjectSession_Closed;
    }

    private static string SessionPropertyNameForLinkSourceManager => "HyperlinkSourceManager";

    public static LinkSourceManager GetLinkSourceManager(ProjectSession projectSession)
    {
        if (projectSession == null)
            return null;
        // The property name is fixed, so every caller for the same session gets the same instance.
        if (!(projectSession.GetCustomProperty(SessionPropertyNameForLinkSourceManager) is LinkSourceManager linkSourceManager))
        {
            linkSourceManager = new LinkSourceManager(projectSession);
            projectSession.SetCustomProperty(SessionPropertyNameForLinkSourceManager, linkSourceManager);
        }

        return linkSourceManager;
    }

    private static void RemoveLinkSourceManager(ProjectSession projectSession)
    {
        if (projectSession == null)
            return;
        projectSession.SetCustomProperty(SessionPropertyNameForLinkSourceManager, null);
    }

    private void ProjectSession_Closed(object sender, EventArgs e)
    {
        Release();
    }

    private void Release()
    {
        ProjectSession.Closed -= ProjectSession_Closed;
        DisonnectFromProjectQuotations();
        RemoveLinkSourceManager(ProjectSession);
        // Cleared last, because the disconnect and the property removal both still need the
        // session.
        ProjectSession = null;
    }     

    public IEnumerable<Quotation> GetLinkSources()
    {
        return LinkSources;
    }

    public void SetLinkSources(IEnumerable<Quotation> linkSources)
    {
        // Unsubscribe before replacing the sources, so the handler is never attached twice.
        if (LinkSources.Any())
            DisonnectFromProjectQuotations();
        LinkSources = linkSources ?? Array.Empty<Quotation>();
        // Observation runs only while there are sources, so an empty list costs no event handling.
        if (linkSources != null && linkSources.Any())
            ConnectToProjectQuotations();
    }

    private void ConnectToProjectQuotations()
    {
        var collectionToBeObserved = CollectionToBeObserved;
        if (collectionToBeObserved == null) return;
        collectionToBeObserved.CollectionChanged += QuotationsInProjectChanged;
    }

    private void DisonnectFromProjectQuotations()
    {
        var collectionToBeObserved = CollectionToBeObserved;
        if (collectionToBeObserved == null) return;
        collectionToBeObserved.CollectionChanged -= QuotationsInProjectChanged;
    }

    private void QuotationsInProjectChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // possible changes
        // 1) a quotation was deleted -> either by hard delete or by creating a quotation on this quotation (selection becomes extended
        // -> also use cases: 
        //             delete an annotation that has created a linking ->                              -> that annotation was a sourceQuotation
        //             delete a document that contains quotations with annotations                     -> remaining quotation sources
        //             move quotations with their annotations to obsolete document and hide them      -> sources
        //             several use cases
        // 2) quotations where already deleted without affecting they source document/project state (hard delete of a spanning selection
        //                             -> selection becomes a single quotation and the spanning
        //
        // 3) completely removing documents affects the project state and should also remove the LinkSources
        var linkSources = GetLinkSources();
        if (!linkSources.Any())
            return;
        var validLinkSources = linkSources
            .Where(s => IsValidQuotation(s));
        // Resetting only on a count difference avoids resubscribing on every unrelated collection
        // change.
        if (validLinkSources.Count() != linkSources.Count())
        {
            SetLinkSources(validLinkSources);
        }
    }

    private bool IsValidQuotation(Quotation quotation)
    {
        // A missing document or layer counts as invalid, just as a deleted one does.
        if (quotation.IsDeleted || quotation.Document?.IsDeleted != false || quotation.Layer?.IsDeleted != false)
            return false;
        // new created documents currently have a fixed _Project value -> so we need to check for the current project and the source project
        var sourceQuotationProject = quotation?.Project;
        var currentProject = ProjectSession?.Project;
        if (currentProject == null || currentProject != sourceQuotationProject)
            return false;
        // The quotation must still belong to its layer; otherwise it counts as removed even if not
        // flagged deleted.
        return quotation.Layer.Quotations.Contains(quotation);
    }

}
