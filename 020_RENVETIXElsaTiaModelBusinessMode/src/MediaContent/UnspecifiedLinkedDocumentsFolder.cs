/*
 * Validation error returned when linked-document migration is enabled but no target folder is
 * given; it keeps the offending linking rule, while its default text is a fixed localized message.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using static RENVETIX.ElsaTia.I18N.UiStrings;

#pragma warning disable NLS005

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
public class UnspecifiedLinkedDocumentsFolder : ValidationError
{
    public LinkedMediaSupportRule LinkingRule { get; }

    public UnspecifiedLinkedDocumentsFolder(LinkedMediaSupportRule linkingRule)
    {
        LinkingRule = linkingRule;
    }

    public override UiString DefaultErrorText =>
        UnspecifiedLinkedDocumentsFolder__Target_folder_for_linked_documents_not_specified〳Period〵.UiString();
}
}
