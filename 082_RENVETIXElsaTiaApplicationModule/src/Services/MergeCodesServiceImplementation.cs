/*
 * Merges a set of codes into one target code that the user picks. InternalExecute sorts the tags
 * by name and lets the dialog choose the target. It removes that target from the list and builds a
 * MergeCodesAction over the remaining codes. If the action fails validation,
 * ShowMergeCodeValidationErrors turns the results into one message and nothing is merged;
 * otherwise the action runs inside a work unit.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
	public class MergeCodesServiceImplementation : MergeCodesService
	{
		public MergeCodesServiceImplementation(ProjectUiSession session) : base(session)
		{
		}
		protected override ServiceMerit InternalQueryMerit(Parameters parameters)
		{
			return new ServiceMerit(ServiceMerit.MeritEnum.Perfect);
		}

		protected override bool InternalExecute(Parameters parameters)
		{
			// Sorting by name fixes the order the dialog shows the codes in. ToList makes a new
			// list, so removing the target below leaves parameters.Tags untouched.
			var tags = parameters.Tags.OrderBy(t => t.Name).ToList();
			var mergeParameter = SelectMergeCodeTargetDialog.ConfigureCodeMerge(tags, parameters.Service);

            if (mergeParameter == null)
                return false;

            // Removing the target leaves only the codes to fold into it. For example, with A, B
            // and C where B is picked, A and C remain.
            tags.Remove(mergeParameter.SelectedTag);
            // If only the target was passed in, nothing is left to merge and the call returns
            // false.
            if (!tags.Any())
                return false;
            
			var action = new MergeCodesAction(Session, mergeParameter, tags);
			// Validation runs before any change is made. On failure the user sees the conflict and
			// the action never executes.
			if (!action.IsValid())
			{
				ShowMergeCodeValidationErrors(action.GetValidationResults(), parameters.Service);
				return false;
			}

            // The merge runs as one work unit titled with the merge string. The lambda always
            // reports Finished, and the method returns true once ExecuteWork has returned.
            parameters.Service.ExecuteWork(false, UiStrings.Global__Merge_Codes.UiString(), (workUnit) =>
            {
	            action.Execute(workUnit);
	            return WorkUnit.WorkOutcome.Finished;
            });

			return true;
		}

		private void ShowMergeCodeValidationErrors(IEnumerable<ValidationResult> results, IUiService service)
		{
			UiString message = UiString.Null;
			// With exactly one result, the message names that one pair. If that single result is
			// not a TagUsedInQueryError, message stays UiString.Null and Inform is still called
			// with it.
			if (results.Count() == 1)
			{
				if (results.First() is TagUsedInQueryError mergeError)
				{
					message = UiStrings.Global__The_smart_code_〳0〵_depends_on_the_code_〳1〵.UiString();
					message = string.Format((string)message, mergeError.SuperCodeName, mergeError.CodeName).UiString();
				}
			}
			else
			{
				var superCodes = new List<string>();
				var dependentCodes = new List<string>();
				// Several results are collapsed into distinct names on each side, in the order
				// they are first seen, and results of other types are skipped. For example, a
				// smart code S depending on codes A and B gives superCodes [S] and dependentCodes
				// [A, B].
				foreach (var validationResult in results)
				{
					if (validationResult is TagUsedInQueryError merge)
					{
						if(!superCodes.Contains(merge.SuperCodeName))
						{
							superCodes.Add(merge.SuperCodeName);
						}

						if(!dependentCodes.Contains(merge.CodeName))
						{
							dependentCodes.Add(merge.CodeName);
						}
					}
				}

				// Each side becomes one newline-separated block, filled into the same
				// two-placeholder template used for a single error.
				var superCodesString = string.Join(System.Environment.NewLine, superCodes);
				var dependentCodesString = string.Join(System.Environment.NewLine, dependentCodes);

				message = UiStrings.Global__The_smart_code_〳0〵_depends_on_the_code_〳1〵.UiString();
				message = string.Format((string)message, superCodesString, dependentCodesString).UiString();
			}

			service.Inform(message, UiStrings.Global__Merge_Conflict_Detected.UiString());
		}
	}
}
