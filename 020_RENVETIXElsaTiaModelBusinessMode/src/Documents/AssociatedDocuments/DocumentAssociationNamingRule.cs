/*
 * Derives and checks names for document associations. The default name joins each document's
 * formatted number with " - " and places the result into a localized or given format string. Any
 * name that is not blank counts as valid.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments
{
    public class DocumentAssociationNamingRule : NamingRule
    {
        public static string DefaultName(LocationTable association)
        {
            association.MustNotBeNull();

            return DefaultName(association.RelatedDocuments.ToArray());
        }

        public static String DefaultName(IReadOnlyCollection<Document> documents, String format = null)
        {
            // The separator goes only before the second and later ids, so three documents give "A
            // - B - C" and an empty collection gives an empty seed.
            var seed = documents.Aggregate(string.Empty, (that, doc) => that + (string.IsNullOrEmpty(that) ? string.Empty : " - ".NlsNeutral()) + DocumentId(doc));
            // A format without a {0} placeholder comes back unchanged, without the ids.
            return string.Format(format ?? RENVETIX.ElsaTia.I18N.I18N.UiStrings.DocumentAssociationNamingRule__DefaultName, seed);
        }

        public static string DocumentId(Document document)
        {
            return string.Format(RENVETIX.ElsaTia.I18N.I18N.UiStrings.DocumentAssociationNamingRule__DocumentId, document.Number);
        }

        public static Boolean IsValidName(string desiredName) =>
            !string.IsNullOrWhiteSpace(desiredName);
    }
}
