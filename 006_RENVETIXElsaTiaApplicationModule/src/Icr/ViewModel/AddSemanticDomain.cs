/*
 * Placeholder item whose single command asks its owning document to add a new semantic domain, and
 * which accepts the extended visitor so traversals can reach it.
 */
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel
{
    public sealed class AddSemanticDomain : SemanticDomainBase, IAddItem
    {
        public ICommand AddSemanticDomainCommand { get; }
        
        public AddSemanticDomain(DocumentWithContinuum document) : base(document)
        {
            AddSemanticDomainCommand = new GenericCommand(AddSemanticDomainCommand_Executed);
        }
        
        private void AddSemanticDomainCommand_Executed()
        {
            Document.AddSemanticDomain();
        }

        internal void Accept(IExtendedModelVisitor visitor)
        {
            visitor.Visit(this);
        }
    }
}
