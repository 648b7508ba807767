/*
 * Turns a list of validation errors into a result with one message slot per proposed code name and
 * one generic text for all remaining errors. For each name, an invalid-name error takes priority
 * over a not-unique error, and the errors that match are removed from a working copy. The errors
 * left in that copy are joined into GenericResult, each followed by a space. IsValid is true only
 * when the generic text is empty and no per-name slot holds text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
	public struct CodesValidationResult
	{
		/// <summary>
		/// Both properties stay null here, so IsValid reports true.
		/// </summary>
		public static readonly CodesValidationResult Valid = new CodesValidationResult();

		public string GenericResult { get; set; }
		public UiString[] CodeNameResults { get; set; }

		public bool IsValid
		{
			get
			{
				if (string.IsNullOrEmpty(this.GenericResult))
				{
					if (CodeNameResults != null)
						return !CodeNameResults.Any((UiString e) => { return !string.IsNullOrEmpty((string)e); });
						
					return true;
				}
				return false;
			}
		}
	}

	public abstract class CodesValidationService
	{
		public CodesValidationResult CreateValidationResult(List<ValidationError> rules, string[] codeNames)
		{
			var filteredRules = new List<ValidationError>(rules);
			UiString[] codeNamesResults = new UiString[codeNames.Length];

			for (int i = 0; i < codeNames.Length; i++)
			{
				var codeName = codeNames[i];
				// Example: for names {"A","B"}, an InvalidCodeNameError for A fills slot 0 and a
				// NameNotUniqueError for B fills slot 1, while a name with neither error leaves
				// its slot null.
				var inavlidCodeNameError = rules.FirstOrDefault((vr) => { return vr is InvalidCodeNameError && ((InvalidCodeNameError)vr).Name == codeName; }) as InvalidCodeNameError;
				if (inavlidCodeNameError != null)
				{
					// Only invalid-name errors for this name are removed, so a NameNotUniqueError
					// for the same name stays in filteredRules and ends up in GenericResult.
					filteredRules.RemoveAll((vr) => { return vr is InvalidCodeNameError && ((InvalidCodeNameError)vr).Name == codeName; });
					codeNamesResults[i] = inavlidCodeNameError.ValidationText;
				}
				else
				{
					var nameIsNotUniquError = rules.FirstOrDefault((vr) => { return vr is NameNotUniqueError && ((NameNotUniqueError)vr).Name == codeName; }) as NameNotUniqueError;
					if (nameIsNotUniquError != null)
					{
						filteredRules.RemoveAll((vr) => { return vr is NameNotUniqueError && ((NameNotUniqueError)vr).Name == codeName; });
						codeNamesResults[i] = nameIsNotUniquError.DefaultErrorText;
					}
				}
			}

			CodesValidationResult result = new CodesValidationResult() {CodeNameResults = codeNamesResults };
			if (filteredRules.Count != 0)
			{
				StringBuilder sb = new StringBuilder();
				foreach (ValidationError rule in filteredRules)
					sb.AppendFormat(StringExtensions.NlsNeutral("{0} "), rule.DefaultErrorText);

				result.GenericResult = sb.ToString();
			}

			return result;
		}
	}
}
