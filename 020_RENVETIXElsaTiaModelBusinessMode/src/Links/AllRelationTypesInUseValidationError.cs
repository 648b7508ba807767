/*
 * Validation error reporting that every selected relation type is still used by a link, so none of
 * them can be removed; it keeps the selected types it was raised for.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {
	public class AllRelationTypesInUseValidationError : ValidationError {

		RelationType[] RelationTypes;

		public AllRelationTypesInUseValidationError(RelationType[] relations) {
			RelationTypes = relations;
		}

		public override UiString DefaultErrorText => UiStrings.AllRelationTypesInUseValidationError__All_selected_relations_are_used_in_links〳Period〵.UiString();
	}
}
