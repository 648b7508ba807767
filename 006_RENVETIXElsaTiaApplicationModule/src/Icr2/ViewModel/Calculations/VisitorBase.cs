using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations
{
	/// <summary>
	/// Visitor whose members all do nothing; the model objects drive the traversal, so subclasses
	/// override only the node types they need.
	/// </summary>
	internal abstract class VisitorBase : IModelVisitor
	{
		public virtual void Visit(Main main)
		{
		}

		public virtual void Visit(Coder coder)
		{
		}

		public virtual void Visit(SemanticDomainDefinition semanticDomain)
		{
		}

		public virtual void Visit(CodeDefinition code)
		{
		}

		public virtual void Visit(TotalsDocument document)
		{
		}

		public virtual void Visit(Document document)
		{
		}

		public virtual void Visit(DocumentRelevanceMetric metric)
		{
		}

		public virtual void Visit(DocumentAllDomainsMetric metric)
		{
		}

		public virtual void Visit(SemanticDomain semanticDomain)
		{
		}

		public virtual void Visit(SemanticDomainIdentificationMetric metric)
		{
		}

		public virtual void Visit(SemanticDomainCodingMetric metric)
		{
		}

		public virtual void Visit(CoderCodings coderCodings)
		{
		}

		public virtual void Visit(Codings codings)
		{
		}
	}
}
