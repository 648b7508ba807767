/*
 * Abstract, document-independent definition of a code within a semantic domain definition.
 * Subclasses give its name and wrapped entity, list the tags it covers and accept visitors.
 * IsGroup is false unless a subclass overrides it.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public abstract class CodeDefinition : ModelBase
    {
        internal abstract string CodeName { get; }
        public abstract Entity Entity { get; }
        
        public SemanticDomainDefinition SemanticDomain { get; }
        
        public CodeDefinition(SemanticDomainDefinition semanticDomain)
        {
            Contract.RequiresNotNull(semanticDomain, nameof(semanticDomain));
            
            SemanticDomain = semanticDomain;
        }
        
        internal abstract IEnumerable<Tag> GetTags();
        
        public virtual bool IsGroup => false;
        
        internal abstract void Accept(IModelVisitor visitor);
    }
}
