/*
 * Holds the DocumentWithContinuum that a semantic domain view model belongs to, rejecting null at
 * construction.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public abstract class SemanticDomainBase : ModelBase
    {
        public DocumentWithContinuum Document { get; }

        public SemanticDomainBase(DocumentWithContinuum document)
        {
            Contract.RequiresNotNull(document, "document");
            Document = document;
        }
    }
}
