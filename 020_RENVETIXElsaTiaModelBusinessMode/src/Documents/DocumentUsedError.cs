/*
 * Validation errors that carry the document found in use; the query variant fills a localized
 * template with the document formatted in quotes, or with a placeholder text.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents;

public abstract class DocumentUsedError : ValidationError
{
    public Document UsedDocument { get; protected set; }

    protected DocumentUsedError(Document document)
    {
        UsedDocument = document;
    }
}

public class DocumentUsedInQueryError : DocumentUsedError
{
    public DocumentUsedInQueryError(Document document)
        : base(document)
    { }

    public override UiString DefaultErrorText
    {
        get
        {
            // The constructor stores whatever it is given, so UsedDocument may be null; the global
            // placeholder string then stands in for the name.
            var documentString = UsedDocument != null ?
                UsedDocument.Format(EntityStringFormat.WithQuotes).UiString() :
                UiStrings.Global__〳Question〵〳Question〵.UiString();

            return string.Format(UiStrings.DocumentUsedError_DocumentUsedInQueryError__The_document_〳QuotOpen〵〳0〵〳QuotClose〵_is_part_of_a_query〳Period〵, documentString)
                .UiString();
        }
    }
}
