/*
 * Validates the new names proposed when a code is split. Each name is checked for three things: it
 * must differ from the original name, it must not repeat an earlier name in the array, and it must
 * pass EntityNamingRule. A name can collect several errors. Example: with original "A" and input
 * ["A","B","B"], "A" gets an invalid-name error and the second "B" a duplicate error.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.I18N;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System.Windows.Controls;
using ValidationError = RENVETIX.ElsaTia.Model.BusinessModel.ValidationError;
using ValidationResult = RENVETIX.ElsaTia.Model.BusinessModel.ValidationResult;

namespace RENVETIX.ElsaTia.UI.Documents.BusinessLogic
{
	public class SplitCodeNewCodesValidationService : CodesValidationService, IValidationService
	{
		string OriginaCodeName;

		public SplitCodeNewCodesValidationService(string originalName)
		{
			OriginaCodeName = originalName;
		}
		public CodesValidationResult ValidateCodes(string[] codeNames)
		{
			List<ValidationResult> collectedResults = new List<ValidationResult>();

			// One rule instance is reused, with its Name reassigned for each entry.
			EntityNamingRule rule = new EntityNamingRule();

			HashSet<string> uniqueNames = new HashSet<string>();

			foreach (var name in codeNames)
			{
				// The comparison is ordinal and case-sensitive, so "a" is accepted when the
				// original is "A".
				if (name == OriginaCodeName)
				{
					collectedResults.Add(new InvalidSplitCodeTagNameError(OriginaCodeName));
				}

				// The first occurrence is recorded; only later repeats are reported, using the
				// same case-sensitive comparison.
				if (uniqueNames.Contains(name))
				{
					collectedResults.Add(new DuplicateSplitCodeTagNameError(name));
				}
				else
				{
					uniqueNames.Add(name);
				}

				rule.Name = name;
				var _tmp = rule.ValidateName();
				if (_tmp.Count() != 0)
				{
					collectedResults.AddRange(_tmp);
				}
			}

			// Only ValidationError entries decide the outcome; any other result kind from the
			// naming rule is dropped.
			var validationErrors = collectedResults.OfType<ValidationError>().ToList();

			if (validationErrors.Count == 0)
			{
				return CodesValidationResult.Valid; 
			}
			else
			{
				return CreateValidationResult(validationErrors, codeNames);
			}
		}
	}

	public class InvalidSplitCodeTagNameError : ValidationError
	{
		string OriginalCodeName;

		public InvalidSplitCodeTagNameError(string name)
		{
			OriginalCodeName = name;
		}

		public override UiString DefaultErrorText
		{
			get
			{
				// Inserts the original code name into the localized template.
				return string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.Global__It_is_not_allowed_to_choose_a_name__0_, OriginalCodeName).UiString();
			}
		}
	}

}
