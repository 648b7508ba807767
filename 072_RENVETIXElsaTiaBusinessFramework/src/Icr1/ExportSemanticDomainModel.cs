/*
 * Represents a semantic domain as a coefficient, a list of codes and a display name built from
 * code names. The constructor joins the names with ", " and cuts them off with "..." before the
 * text would go past 120 characters.
 */
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr1
{
	public class ExportSemanticDomainModel
	{
		public string Name
		{ get; private set; }

		public double Coefficient
		{ get; private set; }

		public List<ExportCodeModel> Codes
		{ get; private set; } = new List<ExportCodeModel>();

		public ExportSemanticDomainModel(List<string> codeNames, double coefficient)
		{
			this.CreateSemanticDomainName(codeNames);
			this.Coefficient = coefficient;
		}

		public void AddCode(ExportCodeModel model)
		{
			this.Codes.Add(model);
		}

		private void CreateSemanticDomainName(List<string> codeNames)
		{
			this.Name = string.Empty;

			// An empty list gives an empty name, and a null list throws at Count.
			if (codeNames.Count == 0)
			{
				this.Name = string.Empty;

				return;
			}

			using (StringWriter stringWriter = new StringWriter())
			{
				// The first name is written whole, so a lone name longer than 120 characters is
				// kept in full.
				stringWriter.Write(codeNames[0]);

				for (int i = 1; i < codeNames.Count; i++)
				{
					string name = codeNames[i];

					// Each name is measured before it is written. With two 70-character names, 70
					// + 2 + 70 = 142 exceeds 120, so Name becomes the first name plus "...", and
					// every later name is dropped.
					if ((stringWriter.ToString() + ", " + name).Length > 120)
					{
						this.Name = stringWriter.ToString() + "...";

						return;
					}

					stringWriter.Write(", ");
					stringWriter.Write(name);
				}

				this.Name = stringWriter.ToString();
			}
		}
	}
}
