/*
 * Root of the export model: the constructor sets a name, three method strings and a percent flag
 * once, and the observer and document lists are filled afterwards. AddObserver builds each
 * ExportObserverModel itself from a name and a colour, while AddDocument takes a finished document
 * model.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1
{
	public class ExportMainModel
	{
		public string Name
		{ get; private set; }

		public string Method
		{ get; private set; }

		public string DocumentMethod
		{ get; private set; }

		public string TitleMethod
		{ get; private set; }

		public bool CoefficientInPercent
		{ get; private set; }


		/// <summary>
		/// Readonly fixes only the list reference; callers can still add to or remove from these
		/// lists directly without going through the Add methods.
		/// </summary>
		public readonly List<ExportObserverModel> Observers = new List<ExportObserverModel>();

		public readonly List<ExportDocumentModel> Documents = new List<ExportDocumentModel>();

		public ExportMainModel(string name, string method, string documentMethod, string titleMethod, bool coefficientInPercent)
		{
			this.Name = name;
			this.Method = method;
			this.DocumentMethod = documentMethod;
			this.TitleMethod = titleMethod;
			this.CoefficientInPercent = coefficientInPercent;
		}

		public void AddObserver(string name, RgbColorValue color)
		{
			this.Observers.Add(new ExportObserverModel(name, color));
		}

		public void AddDocument(ExportDocumentModel model)
		{
			this.Documents.Add(model);
		}
	}
}
