using System;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services;

public class DefaultCreateNewCategoryValueAndCodeService
	: CreateNewCategoryValueAndCodeService
{
	protected override ServiceMerit InternalQueryMerit (Parameters parameters)
	{
		return ServiceMerit.Normal;
	}

	/// <summary>
	/// Creates one subcode under the category and applies it to the pending link in a single work
	/// unit, so one undo removes both.
	/// </summary>
	protected override void InternalExecute (Parameters parameters)
	{
		/*
		 * NOTE: the create new category value and code service returns an empty
		 * code categories array in case of a successful creation of subcodes. Therefore we cannot
		 * do the actions in the post execute (and post undo/redo) part. Hence we need this
		 * hack to perform our actions as a callback in the execute work unit of the create free codes action.
		 */
		var args = new CreateFreeCodesAction (parameters.Session, [], EffectiveType.Default, parameters.CodeCategory);
		var validationService = new CreateFreeCodesValidationService (args);
		// Asks for exactly one code; a cancel or any other count ends here without changes.
		var res = CreateFreeCodesDialog.PromptAddCodes (parameters.UiService, validationService, parameters.CodeCategory, 1);
		if (res == null || res.Length != 1) {
			return;
		}
		var title = UiStrings.DefaultCreateNewCategoryValueAndCodeService__Create_and_apply_new_subcode
			.UiString ();
		var comment = UiStrings.DefaultCreateNewCategoryValueAndCodeService__Created_and_applied_new_subcode
			.UiString ();
		Action onCompleted = null;
		parameters.UiService.ExecuteWork (false, title, title, comment, wu => {
			// Validation and creation run inside the work unit so the new code and the links share
			// the undo step.
			if (!args.IsValid (wu)) {
				return WorkUnit.WorkOutcome.Failed;
			}
			var categoryValue = args.Execute (wu)?.FirstOrDefault ();
			if (categoryValue == null) {
				return WorkUnit.WorkOutcome.Failed;
			}
			if (categoryValue.ColorDefinition == null) {
				// A new subcode with no colour takes the parent category's colour.
				categoryValue.ColorDefinition = parameters.CodeCategory.ColorDefinition;
			}
			var linkAction = parameters.LinkAction;
			// Replace the code category in the source or target items with the new category value
			linkAction.ProcessSources (item => ReplaceCategoryLinkableItem (item, categoryValue));
			linkAction.ProcessTargets (item => ReplaceCategoryLinkableItem (item, categoryValue));
			if (!linkAction.IsValid (wu)) {
				return WorkUnit.WorkOutcome.Failed;
			}
			bool wasInActions = false;
			// If the link action is part of the batch, the batch runs it; otherwise it runs alone
			// below, so it is never executed twice.
			parameters.Actions?.Execute (wu, out onCompleted, act => {
				if (act == linkAction) {
					wasInActions = true;
				}
				return true;
			});
			if (!wasInActions) {
				linkAction.Execute (wu);
			}
			return WorkUnit.WorkOutcome.Succeeded;
		});
		// Invoked only after the work unit has finished, outside the undoable step.
		onCompleted?.Invoke ();
	}
	private static LinkableItem ReplaceCategoryLinkableItem (LinkableItem item, Tag categoryValue)
	{
		// Items that refer to anything other than the subcode's parent are returned unchanged.
		return (item.GetExistingEntity () == categoryValue.Parent) ? LinkableItem.FromEntity (categoryValue) : item;
	}
}
