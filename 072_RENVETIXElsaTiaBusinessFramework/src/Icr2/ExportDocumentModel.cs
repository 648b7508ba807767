/*
 * Models one document, or the totals entry when IsTotals is set, with relevance and all-domains
 * values, semantic domains and agreement tables. XMLReportGenerator2 prints Relevance and
 * AllSemanticDomains in the first row of each document's details table and lists Domains under
 * them.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2
{
	public class ExportDocumentModel
	{

		public string Name
		{ get; private set; }

		public double Relevance
		{ get; private set; }

		public double AllSemanticDomains
		{ get; private set; }

		public List<ExportAgreementTable> AgreementTables
		{ get; private set; }

		public List<ExportSemanticDomainModel> Domains
		{ get; private set; } = new List<ExportSemanticDomainModel>();

		public bool IsTotals
		{ get; private set; }

		public ExportDocumentModel(string name, double relevance, double all, bool isTotals)
		{
			this.Name = name;
			this.Relevance = relevance;
			this.AllSemanticDomains = all;
			this.IsTotals = isTotals;
			// AgreementTables is created here, while Domains uses an initializer; both start
			// empty.
			this.AgreementTables = new List<ExportAgreementTable>();
		}

		public void AddSemanticDomain(ExportSemanticDomainModel model)
		{
			this.Domains.Add(model);
		}

		public void AddAgreementTable(ExportAgreementTable table)
		{
			this.AgreementTables.Add(table);
		}
	}
}
