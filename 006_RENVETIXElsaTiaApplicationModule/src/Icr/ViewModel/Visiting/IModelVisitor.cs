/*
 * Visitor contracts over the Icr model. IModelVisitor has one Visit overload per model node type,
 * and IExtendedModelVisitor adds overloads for AddCoder, AddDocument, AddSemanticDomain and
 * AddCode. The overload is picked by the argument's compile-time type.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting
{
	public interface IModelVisitor
	{
		void Visit(Main main);
		void Visit(Coder coder);
		void Visit(Document document);
		void Visit(TotalsDocument document);
		void Visit(SemanticDomainDefinition semanticDomain);
		void Visit(CodeTagDefinition code);
		void Visit(CodeTagGroupDefinition code);
		void Visit(SemanticDomain semanticDomain);
		void Visit(CodeTag code);
		void Visit(CodeTagGroup code);
		void Visit(Codings codings);
	}

	public interface IExtendedModelVisitor : IModelVisitor
	{
		void Visit(AddCoder addCoder);
		void Visit(AddDocument addDocument);
		void Visit(AddSemanticDomain addSemanticDomain);
		void Visit(AddCode addCode);
	}
}
