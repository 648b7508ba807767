/*
 * Groups the per-coder coding results under one code name; AddCoding appends to Codings, which
 * starts empty and keeps the order of the calls.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1
{
	public class ExportCodeModel
	{
		public string Codename
		{ get; private set; }

		public List<ExportCodingModel> Codings
		{ get; private set; } = new List<ExportCodingModel>();

		public ExportCodeModel(string name)
		{
			this.Codename = name;
		}

		public void AddCoding(ExportCodingModel model)
		{
			this.Codings.Add(model);
		}
	}
}
