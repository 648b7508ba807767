/*
 * Represents a semantic domain with identification and codings values and a list of codes. The
 * name is either passed in directly or built from code names by joining them with ", " and cutting
 * off with "..." before the text would go past 120 characters.
 */
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Icr2
{
	public class ExportSemanticDomainModel
	{
		public string Name
		{ get; private set; }

		public double Identification
		{ get; private set; }

		public double Codings
		{ get; private set; }

		public List<ExportCodeModel> Codes
		{ get; private set; } = new List<ExportCodeModel>();

		public ExportSemanticDomainModel(List<string> codeNames, double identification, double codings)
		{
			this.CreateSemanticDomainName(codeNames);
			this.Identification = identification;
			this.Codings = codings;
		}

		/// <summary>
		/// Both values are set to zero, which equals their default.
		/// </summary>
		public ExportSemanticDomainModel(string domainName)
		{
			this.Name = domainName;
			this.Identification = 0;
			this.Codings = 0;
		}

		public ExportSemanticDomainModel(string domainName, double identification, double codings)
		{
			this.Name = domainName;
			this.Identification = identification;
			this.Codings = codings;
		}

		public void AddCode(ExportCodeModel model)
		{
			this.Codes.Add(model);
		}

		private void CreateSemanticDomainName(List<string> codeNames)
		{
			this.Name = string.Empty;

			// An empty list gives an empty name, and a null list throws at Count. The first name
			// is always written whole, even if it is longer than 120 characters.
			if (codeNames.Count == 0)
			{
				this.Name = string.Empty;

				return;
			}

			using (StringWriter stringWriter = new StringWriter())
			{
				stringWriter.Write(codeNames[0]);

				for (int i=1; i<codeNames.Count; i++)
				{
					string name = codeNames[i];

					// The length is checked before the name is written. With names of 100, 15 and
					// 10 characters, 100 + 2 + 15 = 117 passes; then 117 + 2 + 10 = 129 fails, so
					// Name is the first two names plus "...".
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
