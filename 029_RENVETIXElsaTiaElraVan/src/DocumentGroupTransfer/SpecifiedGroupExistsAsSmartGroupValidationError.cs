/*
 * Validation error for a table group whose name is used by a smart group in the project. The
 * localized message inserts the project group's name as argument 0, and the table specification is
 * stored with it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class SpecifiedGroupExistsAsSmartGroupValidationError : ValidationError
	{
		private DocumentGroupTableGroupSpecification GroupSpecification { get; }

		private DocumentGroup DocumentGroup { get; }

		public SpecifiedGroupExistsAsSmartGroupValidationError(DocumentGroupTableGroupSpecification groupSpecification, DocumentGroup documentGroup)
		{
			GroupSpecification = groupSpecification;
			DocumentGroup = documentGroup;
		}

		public override UiString DefaultErrorText
		{
			get
			{
				// Uses DocumentGroup.Name, so the message shows the project's spelling of the name
				// rather than the table's.
				return (UiString)string.Format(UiStrings
					.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError__Group_name_〳0〵_is_used_for_both_a_group,
					DocumentGroup.Name);
			}
		}
	}
}
