/*
 * Checks proposed code names for the open-codes step. The constructor uses a CodingHelper to build
 * three sorted, distinct name lists for the given quotations: available tags, tags linked to all
 * quotations, and super tags. ValidateCodes then checks each name against the super tag names and
 * reports every match as an invalid name. If no name matches, including when the array is empty,
 * it returns CodesValidationResult.Valid.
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
    /// <summary>
	/// Validation SErvice for Open Codes
	/// </summary>
	public class CreateOpenCodesValidationService : CodesValidationService, IValidationService
	{
		/// <summary>
		/// Sorted, duplicate-free tag names, filled once by GetCodes in the constructor;
		/// ValidateCodes reads only SuperTagNames.
		/// </summary>
		List<string> AvailabeTagNames;
		List<string> LinkedTagNames;
		List<string> SuperTagNames;

		/// <summary>
		/// Create a Validation Service with provided quotations (e.g. in Code Grid)
		/// </summary>
		public CreateOpenCodesValidationService(ProjectUiSession session, List<Quotation> quotations)
		{
			GetCodes(new CodingHelper(session), quotations);
		}

		/// <summary>
		/// Each list is projected to names, made distinct and then sorted in place with the default
		/// string comparer, so the lists are ordered by current-culture rules.
		/// </summary>
		void GetCodes(CodingHelper helper, List<Quotation> quotations)
		{
			// We don't have to materialize these queries to List => changed. (the .ToList at the end is just for sorting)
			var _availabeTagNames = helper.AvailableTags(quotations).Select(t => t.Name).Distinct().ToList();
			_availabeTagNames.Sort();
			AvailabeTagNames = _availabeTagNames;

			// ToList materializes the linked tags once before projecting, so the helper's query is
			// enumerated a single time here.
			var _linkedTagNames = helper.LinkedTagsToAll(quotations).ToList().Select(t => t.Name).Distinct().ToList();
			_linkedTagNames.Sort();
			LinkedTagNames = _linkedTagNames;

			var _superTagNames = helper.SuperTags().Select(t => t.Name).Distinct().ToList();
			_superTagNames.Sort();
			SuperTagNames = _superTagNames;
		}

		public CodesValidationResult ValidateCodes(string[] codeNames)
		{
			List<ValidationError> errors = new List<ValidationError>();

			foreach (var name in codeNames)
			{
				
				// super codes are not allowed
				if (SuperTagNames.Contains(name, StringComparer.CurrentCultureIgnoreCase))
				{
					// A super code name that appears twice in codeNames adds two errors, one per
					// occurrence.
					errors.Add(new InvalidCodeNameError(name, InvalidCodeNameReason.SuperCode));
				}
			}

			if (errors.Count == 0)
			{
				return CodesValidationResult.Valid;
			}
			else
			{
				// The base class builds the result from the collected errors together with the
				// full list of submitted names.
				return CreateValidationResult(errors, codeNames);
			}
		}
	}
}
