/*
 * Declares the validation errors used by the document association actions; each supplies its
 * default error text from the matching localized UI string.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments
{
    /// <summary>
    /// Added when the desired association name is null, empty or whitespace after the default name
    /// was applied.
    /// </summary>
    public class InvalidAssociationNameError : ValidationError
    {
        public override UiString DefaultErrorText
        {
            get
            {
                return RENVETIX.ElsaTia.I18N.I18N.UiStrings.InvalidAssociationNameError__get_DefaultErrorText.UiString();
            }
        }
    }

    /// <summary>
    /// Added when the group has an unsupported document or lacks a PDF or a text or Markdown
    /// document.
    /// </summary>
    public class InvalidDocumentMediaTypesError : ValidationError
    {
        public override UiString DefaultErrorText
        {
            get
            {
                return RENVETIX.ElsaTia.I18N.I18N.UiStrings.InvalidDocumentMediaTypesError__get_DefaultErrorText.UiString();
            }
        }
    }

    /// <summary>
    /// Added when a template point's entry documents do not match the association's related
    /// documents.
    /// </summary>
    public class InvalidPointError : ValidationError
    {
        public override UiString DefaultErrorText
        {
            get
            {
                return RENVETIX.ElsaTia.I18N.I18N.UiStrings.InvalidPointError__get_DefaultErrorText.UiString();
            }
        }
    }

    /// <summary>
    /// Added when a point is to be created without an association.
    /// </summary>
    public class NoAssociationError : ValidationError
    {
        public override UiString DefaultErrorText
        {
            get
            {
                return RENVETIX.ElsaTia.I18N.I18N.UiStrings.NoAssociationError__get_DefaultErrorText.UiString();
            }
        }
    }

    /// <summary>
    /// Added when a point is to be created without a template point.
    /// </summary>
    public class NoAssociationPointError : ValidationError
    {
        public override UiString DefaultErrorText
        {
            get
            {
                return RENVETIX.ElsaTia.I18N.I18N.UiStrings.NoAssociationPointError__get_DefaultErrorText.UiString();
            }
        }
    }

    /// <summary>
    /// Added when fewer than two documents remain after joining the start document and partners.
    /// </summary>
    public class NotEnoughDocumentsError : ValidationError
    {
        public override UiString DefaultErrorText
        {
            get
            {
                return RENVETIX.ElsaTia.I18N.I18N.UiStrings.NotEnoughDocumentsError__get_DefaultErrorText.UiString();
            }
        }
    }
}
