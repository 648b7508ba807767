/*
 * Base for code items that fixes the owning semantic domain, which must be non-null, at
 * construction.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public abstract class CodeBase : ModelBase
    {
        public SemanticDomain SemanticDomain { get; }
        
        public CodeBase(SemanticDomain semanticDomain)
        {
            Contract.RequiresNotNull(semanticDomain, nameof(semanticDomain)); 
            
            SemanticDomain = semanticDomain;
        }
    }
}
