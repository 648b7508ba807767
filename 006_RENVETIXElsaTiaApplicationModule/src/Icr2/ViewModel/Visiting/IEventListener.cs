/*
 * Callbacks through which Icr2 view-model parts learn of changes. They receive bulk refresh
 * notices for model documents, tags and users, and add and remove notices for coders, semantic
 * domain definitions, code definitions, documents and semantic domains. They also receive
 * quotation selection with its location and document, and two notices that carry the
 * CalculationMethod before and after a calculation.
 */
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Calculations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.ViewModel.Visiting
{
	internal interface IEventListener
	{
		void OnModelDocumentsChanged();
		void OnModelTagsChanged();
		void OnModelUsersChanged();

		/// <summary>
		/// Additions come as read-only lists, so one call can carry several items, while each
		/// removal passes one item.
		/// </summary>
		void OnCodersAdded(IReadOnlyList<Coder> coders);
		void OnCoderRemoved(Coder coder);

		void OnSemanticDomainDefinitionAdded(SemanticDomainDefinition definition);
		void OnSemanticDomainDefinitionRemoved(SemanticDomainDefinition definition);


		void OnCodeDefinitionsAdded(SemanticDomainDefinition domain, IReadOnlyList<CodeDefinition> codes);
		void OnCodeDefinitionRemoved(CodeDefinition code);

		void OnDocumentsAdded(IReadOnlyList<Document> documents);
		void OnDocumentRemoved(Document document);

		void OnSemanticDomainAdded(SemanticDomain domain);
		void OnSemanticDomainRemoved(SemanticDomain domain);

		void OnSelectedQuotation(Quotation quotation, Location location, RENVETIX.ElsaTia.Model.CoreModel.Document document);
		void OnBeforeCalculate(CalculationMethod calculationMethod);
		void OnAfterCalculate(CalculationMethod calculationMethod);
	}
}
