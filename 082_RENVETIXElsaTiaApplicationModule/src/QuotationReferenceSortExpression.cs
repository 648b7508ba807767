/*
 * Builds a text sort key for an entity. For a Quotation the key is its document number, a space,
 * then the Reference string computed by a LocationContextViewModel; any other entity or null
 * yields an empty string.
 */
using System.Linq;
using System.Text;

using System.Windows;

using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public class QuotationReferenceSortExpression
    {
        public static string CreateSortTerm(Entity entity)
        {
            StringBuilder sb = new StringBuilder();

            Quotation quotation = entity as Quotation;

            if (quotation != null)
            {
                LocationContextViewModel lcvm = new LocationContextViewModel(quotation, false);
                // The number is written as text, so keys compare as strings: document 10 sorts
                // before document 9.
                sb.Append(string.Format(StringExtensions.NlsNeutral("{0}"), quotation.Document.Number));
                sb.Append(StringExtensions.NlsNeutral(" "));
                sb.Append(lcvm.Reference);
            }
            return sb.ToString();
        }
    }
}
