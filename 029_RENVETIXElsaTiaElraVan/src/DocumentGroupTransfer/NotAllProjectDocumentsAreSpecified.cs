/*
 * Validation warning giving how many project documents the table does not specify. The count is
 * fixed when the warning is constructed and is inserted as argument 0 of a localized message that
 * is formatted each time DefaultErrorText is read.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class NotAllProjectDocumentsAreSpecified : ValidationWarning
	{
		private readonly int MissingDocSpecsCount;

		public override UiString DefaultErrorText
		{
			get
			{
				return (UiString)string.Format(UiStrings
					.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject_NotAllProjectDocumentsAreSpecified__〳0〵_project_documents_have_not_been_specified〳Period〵,
					MissingDocSpecsCount);
			}
		}

		public NotAllProjectDocumentsAreSpecified(int missingDocSpecsCount)
		{
			MissingDocSpecsCount = missingDocSpecsCount;
		}
	}
}
