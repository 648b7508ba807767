/*
 * Holds a named code with the codings applied to it. AddCoding appends to a list that starts
 * empty, so the list keeps the order of the calls.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public class ExportCodeModel
	{
		public string Codename { get; private set; }
		public List<ExportCodingModel> Codings { get; private set; } = new List<ExportCodingModel>();

		public ExportCodeModel(string name)
		{
			Codename = name;
		}

		public void AddCoding(ExportCodingModel model)
		{
			this.Codings.Add(model);
		}
	}
}
