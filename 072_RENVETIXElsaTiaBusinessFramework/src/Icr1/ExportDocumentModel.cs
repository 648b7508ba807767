/*
 * Models one export document with a name, a coefficient and the semantic domains that
 * AddSemanticDomain appends in call order. IsTotals marks an entry that stands for totals rather
 * than a single document.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1
{
	public class ExportDocumentModel
	{
		public string Name
		{ get; private set; }

		public double Coefficient
		{ get; private set; }

		public List<ExportSemanticDomainModel> Domains
		{ get; private set; } = new List<ExportSemanticDomainModel>();

		public bool IsTotals
		{ get; private set; }

		public ExportDocumentModel(string name, double coefficient, bool isTotals)
		{
			this.Name = name;
			this.Coefficient = coefficient;
			this.IsTotals = isTotals;
		}

		public void AddSemanticDomain(ExportSemanticDomainModel model)
		{
			this.Domains.Add(model);
		}
	}
}
