/*
 * Holds a semantic domain with its coefficient and codes. The constructor builds Name from the
 * code names it is given, while AddCode appends code models separately, so Name and Codes are not
 * kept in step.
 */
using System.Collections.Generic;
using System.IO;


namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
	public class ExportSemanticDomainModel
	{
		public string Name { get; private set; }
		public double Coefficient { get; private set; }
		public List<ExportCodeModel> Codes { get; private set; } = new List<ExportCodeModel>();

		public ExportSemanticDomainModel(List<string> codeNames, double coefficient)
		{
			CreateSemanticDomainName(codeNames);
			Coefficient = coefficient;
		}

		public void AddCode(ExportCodeModel model)
		{
			Codes.Add(model);
		}


		/// <summary>
		/// Joins the names with ", " until appending the next name would pass 120 characters, then
		/// ends with "...". For example, a 118-character first name plus ", AB" gives 122, so Name
		/// becomes that first name plus "...". The first name is never shortened, and an empty list
		/// gives an empty Name.
		/// </summary>
		private void CreateSemanticDomainName(List<string> codeNames)
		{
			Name = string.Empty;

			if (codeNames.Count == 0)
			{
				Name = string.Empty;
			}
			else
			{
				using (var writer = new StringWriter())
				{
					writer.Write(codeNames[0]);

					for (int i = 1; i < codeNames.Count; i++)
					{
						var currentString = codeNames[i];

						if ((writer.ToString() + ", " + currentString).Length > 120)
						{
							Name = writer.ToString() + "...";
							return;
						}

						writer.Write(", ");
						writer.Write(currentString);
					}

					Name = writer.ToString();
				}
			}
		}
	}
}
