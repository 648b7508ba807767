/*
 * Asks the user for a new relation type's name, color and line type, with names checked by a
 * RelationTypeNamingRule for the category. One work unit then creates the type, styles it,
 * attaches it to the caller's link action and links. Completion work from the caller's action
 * batch runs after that work unit has finished.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.RelationTypes;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Services;

public class DefaultCreateNewRelationService
	: RENVETIX.ElsaTia.UI.Services.CreateNewRelationService
{
	protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit (Parameters parameters)
	{
		return RENVETIX.ElsaTia.Common.Services.ServiceMerit.Normal;
	}

	protected override void InternalExecute (Parameters parameters)
	{
		var category = parameters.Category;
		var typeValidator = new RelationTypeNamingRule (parameters.Session.Project, category);
		var dialog = CreateRelationTypeDialog.OpenDialog (parameters.UiService, typeValidator,
			[.. parameters.Session.Project.ColorDefinitions]);
		if (dialog == null) {
			return; // User canceled.
		}
		var name = dialog.RelationTypeName;
		var color = dialog.SelectedColorDefinition;
		var formalProperty = dialog.SelectedLineType;
		var title = UiStrings.DefaultCreateNewRelationService__Create_new_relation_and_link_codes
			.UiString ();
		// Hyper relations use the wording for linking quotations instead of codes.
		if (category == RelationCategory.Hyper) {
			title = UiStrings.DefaultCreateNewRelationService__Create_new_relation_and_link_quotations
				.UiString ();
		}
		var comment = UiStrings.DefaultCreateNewRelationService__Created_relation_and_link
			.UiString ();
		// Assigned inside the work lambda through the out parameter; it stays null if the batch
		// never runs.
		Action onCompleted = null;
		parameters.UiService.ExecuteWork (false, title, title, comment, wu => {
			var action = new CreateRelationTypeAction (parameters.Session, category, name);
			var type = action.Execute (wu);
			if (type == null) {
				return WorkUnit.WorkOutcome.Failed;
			}
			// A null color keeps whatever color the created type already has.
			if (color != null) {
				type.ColorDefinition = color;
			}
			type.IsSymmetric = formalProperty.IsSymmetric;
			var linkAction = parameters.LinkAction;
			linkAction.RelationType = type;
			// A rule failure fails the whole work unit, so the new type is not kept.
			if (!linkAction.CheckRules ()) {
				return WorkUnit.WorkOutcome.Failed;
			}
			// Validation errors skip only the linking; the work still succeeds, so the new
			// relation type remains.
			if (linkAction.GetValidationErrors ().Count () == 0) {
				bool wasInActions = false;
				// The predicate accepts every action and only records whether linkAction is in the
				// batch, so it is not executed a second time below.
				parameters.Actions?.Execute (wu, out onCompleted, act => {
					if (act == linkAction) {
						wasInActions = true;
					}
					return true;
				});
				if (!wasInActions) {
					linkAction.Execute (wu);
				}
			}
			return WorkUnit.WorkOutcome.Succeeded;
		});
		onCompleted?.Invoke ();
	}
}
