/*
 * Common base for link rules whose target entity is a Document.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules
{
    public abstract class DocumentTargetLinkRule<TSource> : LinkEntityLinkRule<TSource, Document>
        where TSource : Entity
    {
    }
}
