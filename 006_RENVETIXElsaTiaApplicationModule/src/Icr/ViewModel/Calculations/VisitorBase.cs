/*
 * Gives every IModelVisitor method an empty virtual body. A visitor such as ResetCalculation then
 * overrides only the node types it acts on, and visits of any other node type do nothing.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Calculations;

internal abstract class VisitorBase : IModelVisitor
{
    #region Implementation of IModelVisitor

    public virtual void Visit(Main main)
    {
    }

    public virtual void Visit(Coder coder)
    {
    }

    public virtual void Visit(Document document)
    {
    }

    public virtual void Visit(TotalsDocument document)
    {
    }

    public virtual void Visit(SemanticDomainDefinition semanticDomain)
    {
    }

    public virtual void Visit(CodeTagDefinition code)
    {
    }

    public virtual void Visit(CodeTagGroupDefinition code)
    {
    }

    public virtual void Visit(SemanticDomain semanticDomain)
    {
    }

    public virtual void Visit(CodeTag code)
    {
    }

    public virtual void Visit(CodeTagGroup code)
    {
    }

    public virtual void Visit(Codings codings)
    {
    }

    #endregion
}
