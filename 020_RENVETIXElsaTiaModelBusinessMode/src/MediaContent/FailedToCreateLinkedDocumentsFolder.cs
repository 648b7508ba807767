/*
 * Validation error for a linked-documents target folder that could not be created, holding the
 * rule and the exception's message; its default text inserts the rule's LinkedDocumentsFolder into
 * a localized message.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
	public class FailedToCreateLinkedDocumentsFolder : ValidationError
	{
		public readonly string ExceptionMessage;
		public LinkedMediaSupportRule LinkingRule { get; }

		public FailedToCreateLinkedDocumentsFolder(LinkedMediaSupportRule linkingRule, Exception ex)
		{
			LinkingRule = linkingRule;
			// Only the message text is kept, not the exception.
			ExceptionMessage = ex.Message;
		}

		public override UiString DefaultErrorText => string.Format(UiStrings.FailedToCreateLinkedDocumentsFolder__Failed_to_create_target_folder_for_linked_documents〳Colon〵〳Newline〵〳0〵, LinkingRule.LinkedDocumentsFolder).UiString();
	}
}
