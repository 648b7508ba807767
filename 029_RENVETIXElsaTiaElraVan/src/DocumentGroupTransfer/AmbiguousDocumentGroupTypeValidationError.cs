/*
 * Validation error for a group that is variable on one side and plain on the other. It keeps the
 * table's group specification and the project's group specification, and builds a localized
 * message from the table specification's base name.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class AmbiguousDocumentGroupTypeValidationError : ValidationError
	{
		private DocumentGroupTableGroupSpecification GroupSpecification { get; }

		private DocumentGroupTableGroupSpecification ProjectGroupSpecification { get; }

		public AmbiguousDocumentGroupTypeValidationError(DocumentGroupTableGroupSpecification groupSpecification, DocumentGroupTableGroupSpecification projectGroupSpecification)
		{
			GroupSpecification = groupSpecification;
			ProjectGroupSpecification = projectGroupSpecification;
		}

		public override UiString DefaultErrorText
		{
			get
			{
				// The table-side specification picks the wording. A variable specification gets
				// the text about a non-variable project group of the same name, and any other gets
				// the generic ambiguous-type text. Both insert GroupSpecification.BaseName as
				// argument 0.
				if (GroupSpecification.SpecifiesVariableGroup)
				{
					return (UiString)string.Format(UiStrings
						.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__The_project_contains_a_non_variable_group_〳0〵_and, GroupSpecification.BaseName);
				}
				else
				{
					return (UiString)string.Format(UiStrings.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError__Ambiguous_group_types_specified_for_group〳Colon〵_〳0〵〳Period〵, GroupSpecification.BaseName);
				}
			}
		}
	}
}
