/*
 * Validation warning holding the table's document entries that were not found in the project. Its
 * message reports only how many there are.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class NotAllDocumentsFoundInProject : ValidationWarning
	{
		private readonly IEnumerable<DocumentGroupTableDocumentEntry> MissingEntries;

		public override UiString DefaultErrorText
		{
			get
			{
				// The count is taken from the stored sequence each time the text is read, so a
				// lazily evaluated sequence is enumerated again on every read.
				return (UiString)string.Format(UiStrings
					.ImportDocumentGroupTableAction_FailedToRetrieveTableValidationError_TableContainsDuplicateDocumentNamesValidationError_TableContainsDuplicateGroupNamesValidationError_AmbiguousDocumentsFoundInProjectValidationError_AmbiguousDocumentGroupsFoundInProjectValidationError_AmbiguousDocumentGroupTypeValidationError_SpecifiedGroupExistsAsSmartGroupValidationError_NotAllDocumentsFoundInProject__〳0〵_documents_were_not_found_in_the_project〳Period〵,
					MissingEntries.Count());
			}
		}

		public NotAllDocumentsFoundInProject(IEnumerable<DocumentGroupTableDocumentEntry> missingEntries)
		{
			MissingEntries = missingEntries;
		}
	}
}
