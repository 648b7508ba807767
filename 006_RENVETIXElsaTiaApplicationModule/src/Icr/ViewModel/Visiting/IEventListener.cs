/*
 * Callbacks through which Icr view-model parts learn of changes. They receive bulk refresh notices
 * for model documents, tags, tag groups and users. They also receive add and remove notices for
 * coders, documents, semantic domain definitions and domains, code and code group definitions and
 * codes, plus the selection of a quotation with its location and document.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.ViewModel.Visiting
{
	internal interface IEventListener
	{
		void OnModelDocumentsChanged();
		void OnModelTagsChanged();
		void OnModelTagGroupsChanged();
		void OnModelUsersChanged();

		/// <summary>
		/// Additions arrive as read-only lists, so one call can carry several items, while each
		/// removal passes a single item.
		/// </summary>
		void OnCodersAdded(IReadOnlyList<Coder> coders);
		void OnCoderRemoved(Coder coder);

		void OnDocumentsAdded(IReadOnlyList<Document> documents);
		void OnDocumentRemoved(Document document);

		void OnSemanticDomainDefinitionAdded(SemanticDomainDefinition definition);
		void OnSemanticDomainDefinitionRemoved(SemanticDomainDefinition definition);

		void OnSemanticDomainAdded(SemanticDomain domain);
		void OnSemanticDomainRemoved(SemanticDomain domain);

		void OnCodeDefinitionsAdded(SemanticDomainDefinition domain, IReadOnlyList<CodeTagDefinition> codes);
		void OnCodeGroupDefinitionsAdded(SemanticDomainDefinition domain, IReadOnlyList<CodeTagGroupDefinition> codes);
		void OnCodeDefinitionRemoved(CodeDefinition code);

		void OnCodesAdded(SemanticDomain domain, IReadOnlyList<CodeTag> codes);
		void OnCodeGroupsAdded(SemanticDomain domain, IReadOnlyList<CodeTagGroup> codes);
		void OnCodeRemoved(Code code);

		void OnSelectedQuotation(Quotation quotation, Location location, RENVETIX.ElsaTia.Model.CoreModel.Document document);
	}
}
