/*
 * Visitor contract over the Icr2 model with one Visit overload per node type, including document
 * and semantic domain metric types, per-coder codings and codings. The overload is picked by the
 * argument's compile-time type.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting
{
	public interface IModelVisitor
	{
		void Visit(Main main);
		void Visit(Coder coder);
		void Visit(SemanticDomainDefinition semanticDomain);
		void Visit(CodeDefinition code);
		void Visit(TotalsDocument document);
		void Visit(Document document);
		void Visit(DocumentRelevanceMetric metric);
		void Visit(DocumentAllDomainsMetric metric);
		void Visit(SemanticDomain semanticDomain);
		void Visit(SemanticDomainIdentificationMetric metric);
		void Visit(SemanticDomainCodingMetric metric);
		void Visit(CoderCodings coderCodings);
		void Visit(Codings codings);
	}
}
