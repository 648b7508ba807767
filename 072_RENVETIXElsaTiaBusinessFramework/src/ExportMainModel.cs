/*
 * Root of the export model. It holds the project name and the labels that prefix printed
 * coefficients: Method for domains, DocumentMethod for documents, and TitleMethod for the title.
 * It also holds a flag for percent formatting and the ordered observer and document lists.
 * AddObserver builds the observer model from a name and a color, while the caller builds each
 * document and appends it, and list order becomes row order in the report.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public class ExportMainModel
	{
		public readonly List<ExportObserverModel> Observers = new List<ExportObserverModel>();
		public readonly List<ExportDocumentModel> Documents = new List<ExportDocumentModel>();

		public string Name { get; private set; }
		public string Method { get; private set; }
		public string DocumentMethod { get; private set; }
		public string TitleMethod { get; private set; }
		public bool CoefficientInPercent { get; private set; }

		public ExportMainModel(string name, string method, string documentMethod, string titleMethod, bool coefficientInPercent)
		{
			Name = name;
			Method = method;
			DocumentMethod = documentMethod;
			TitleMethod = titleMethod;
			CoefficientInPercent = coefficientInPercent;
		}

		public void AddObserver(string name, RgbColorValue color)
		{
			Observers.Add(new ExportObserverModel(name, color));
		}

		public void AddDocument(ExportDocumentModel model)
		{
			Documents.Add(model);
		}
	}
}
