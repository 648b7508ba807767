/*
 * Holds one document of the export with its coefficient and its semantic domains. The generator
 * details documents with IsTotals set even when per-document details are off, and leaves them out
 * of the document name list.
 */
using System.Collections.Generic;


namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public class ExportDocumentModel
	{
		public string Name { get; private set; }
		public double Coefficient { get; private set; }
		public bool IsTotals { get; private set; }
		public List<ExportSemanticDomainModel> Domains { get; private set; } = new List<ExportSemanticDomainModel>();

		public ExportDocumentModel(string name, double coefficient, bool isTotals)
		{
			Name = name;
			Coefficient = coefficient;
			IsTotals = isTotals;
		}


		public void AddSemanticDomain(ExportSemanticDomainModel model)
		{
			Domains.Add(model);
		}
	}
}
