using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

/// <summary>
/// Deletes documents together with their quotations, links, group memberships, document
/// associations and network-view nodes, all in the caller's work unit, so one undo brings them
/// back. A document that a smart document group's query names is not deleted
/// (<see cref="DocumentUsedInQueryError"/>).
/// </summary>
public class DeleteDocumentsAction : ProjectBusinessAction<bool, NoExecuteParameters>
{
    private Document[] _Documents;

    public IEnumerable<Document> Documents
    {
        get => _Documents;
        set
        {
            Contract.RequiresNotNull(value, nameof(value));
            Contract.CollectionMustContainValues(value, nameof(value));
            Contract.CollectionMayNotContainNulls(value, nameof(value));
            // Copied, so later changes to the caller's collection do not change what is deleted.
            _Documents = value.ToArray();
            ClearValidationResults();
        }
    }

    public DeleteDocumentsAction(ProjectSession projectSession, IEnumerable<Document> documents)
        : base(projectSession) =>
        Documents = documents;

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    protected override void InternalCheckRules()
    {
        base.InternalCheckRules();

        var smartGroups = Session.Project.DocumentGroups.Where(group => group.HasQuery()).ToArray();
        foreach (var document in _Documents.Where(doc => smartGroups.Any(group => group.GetTerm()?.Contains(doc) == true)))
        {
            ValidationErrors.Add(new DocumentUsedInQueryError(document));
        }
    }

    protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        var entityDeleteHelper = new EntityDeleteHelper(Session);
        foreach (var document in _Documents.Where(doc => !doc.IsDeleted))
        {
            // Collected first: deleting the quotations changes the layers' collections.
            var quotations = document.Layers.SelectMany(layer => layer.Quotations).ToArray();
            if (quotations.Length > 0)
            {
                new DeleteQuotationsAction(Session, quotations).Execute(executeParameters.WorkUnit);
            }

            var associations = document.LocationTables.ToArray();
            if (associations.Length > 0)
            {
                new DeleteDocumentAssociationsAction(Session, associations).Execute(executeParameters.WorkUnit);
            }

            // Only explicit group entries are removed here; smart groups that name the document
            // were refused by the rules.
            foreach (var documentGroup in Session.Project.DocumentGroups)
                if (documentGroup.ExplicitEntries.Contains(document))
                    documentGroup.ExplicitEntries.Remove(document);

            entityDeleteHelper.RemoveLinks(document);
            entityDeleteHelper.RemoveFromNetworkView(document, executeParameters.WorkUnit);
            entityDeleteHelper.RemoveGlobalFilters(document, executeParameters.WorkUnit);

            // The folder is cleared before the document leaves the project, so no folder keeps
            // pointing at it.
            document.Folder = null;
            Session.Project.RemoveDocument(document);
        }

        Session.Project.RecordDocumentGroundingModification();
        return true;
    }
}
