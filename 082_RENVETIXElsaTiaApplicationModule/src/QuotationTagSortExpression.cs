/*
 * Builds a text sort key from a quotation's tags. The tags come from QuotationTagConverter, are
 * ordered by Name, and are joined as "[name]" pieces capped at 400 characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
    public static class QuotationTagSortExpression
    {
        public static string CreateViewModelSortTerm(IEntityViewModel entityViewModel) {
            return QuotationTagSortExpression.CreateSortTerm(entityViewModel.Entity);
        }
        public static string CreateSortTerm(Entity entity)
        {
            QuotationTagConverter tc = new QuotationTagConverter();
            List<Tag> tagList = tc.Convert(entity, typeof(Entity), null, System.Globalization.CultureInfo.InvariantCulture) as List<Tag>;

            if (tagList == null) {
                return string.Empty;
            }
            // Ordering by name makes the key independent of link order; an entity that is not a
            // quotation gives an empty list and so an empty key.
            tagList = tagList.OrderBy(t => t.Name).ToList();

            return BuildSortTerm(tagList);
        }

        private static string BuildSortTerm(IEnumerable<Tag> tags) {
            string s = string.Empty;
            var maxLen = 400;
            foreach (var tag in tags) {
                string tagName = string.Format(StringExtensions.NlsNeutral("[{0}]"), tag.Name);
                if (string.IsNullOrEmpty(s)) {
                    // Only the first piece gets the UiString.Space prefix.
                    tagName = (string)UiString.Space + tagName;
                }
                // Only whole tags are appended. For example, with 396 characters already built,
                // "[abcd]" (6 characters) would pass 400, so the 396-character string is returned.
                if (s.Length + tagName.Length > maxLen) return s;
                s = s + tagName;
            }
            return s;
        }

    }
}
