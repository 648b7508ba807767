/*
 * Validation error for an empty document collection, whose text comes from a localized UiStrings
 * entry.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
   public class DocumentCollectionIsEmptyError : ValidationError
   {
      public override UiString DefaultErrorText => UiStrings.DocumentCollectionIsEmptyError__No_document_in_document_collection〳Period〵.UiString();
   }
}
