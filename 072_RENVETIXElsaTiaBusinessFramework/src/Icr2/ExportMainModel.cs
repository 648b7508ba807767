/*
 * Root of the second export model: a name, a method label, a percent flag and overall relevance
 * and all-domains values, plus observer, document and domain lists filled through the Add methods.
 * XMLReportGenerator2 prints Name and Method in its title, lists all three collections, and puts
 * Relevance and AllDomains in the first row of the main table.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2
{
	public class ExportMainModel
	{

		public string Name
		{ get; private set; }

		public string Method
		{ get; private set; }

		public bool CoefficientInPercent
		{ get; private set; }

		public double Relevance
		{ get; private set; }

		public double AllDomains
		{ get; private set; }

		/// <summary>
		/// Readonly fixes only the list references; items can still be added directly without using
		/// the Add methods.
		/// </summary>
		public readonly List<ExportObserverModel> Observers = new List<ExportObserverModel>();

		public readonly List<ExportDocumentModel> Documents = new List<ExportDocumentModel>();

		public readonly List<ExportSemanticDomainModel> Domains = new List<ExportSemanticDomainModel>();

		public ExportMainModel(string name, string method, bool coefficientInPercent, double relevance, double all)
		{
			this.Name = name;
			this.Method = method;
			this.CoefficientInPercent = coefficientInPercent;
			this.Relevance = relevance;
			this.AllDomains = all;
		}

		public void AddObserver(string name, RgbColorValue color)
		{
			this.Observers.Add(new ExportObserverModel(name, color));
		}

		public void AddDocument(ExportDocumentModel model)
		{
			this.Documents.Add(model);
		}

		public void AddSemanticDomain(ExportSemanticDomainModel model)
		{
			this.Domains.Add(model);
		}
	}
}
