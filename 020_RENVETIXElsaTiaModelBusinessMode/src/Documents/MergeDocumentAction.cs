using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

/// <summary>
/// Merges a document into another: the quotations of the source move, with their locations,
/// codings and links, to the target's default layer, numbered after the target's own, and the
/// source is then deleted, all in the caller's work unit.
/// </summary>
public class MergeDocumentAction : ProjectBusinessAction<Document, NoExecuteParameters>
{
    private readonly Document Source;
    private readonly Document Target;

    public MergeDocumentAction(ProjectSession session, Document source, Document target)
        : base(session)
    {
        Contract.RequiresNotNull(source, nameof(source));
        Contract.RequiresNotNull(target, nameof(target));
        Source = source;
        Target = target;
    }

    protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

    /// <summary>
    /// Returns the target document.
    /// </summary>
    protected override Document InternalExecute(BusinessActionExecuteParameters executeParameters)
    {
        var layer = Target.DefaultLayer();
        var number = Target.Layers.SelectMany(each => each.Quotations).Select(quotation => quotation.Number).DefaultIfEmpty(0).Max();

        // Collected first: moving a quotation changes the layers' collections.
        foreach (var quotation in Source.Layers.SelectMany(each => each.Quotations).OrderBy(quotation => quotation.Number).ToArray())
        {
            quotation.Layer = layer;
            quotation.Number = ++number;
        }

        new DeleteDocumentsAction(Session, new[] { Source }).Execute(executeParameters.WorkUnit);
        return Target;
    }
}
