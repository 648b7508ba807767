/*
 * Builds a text sort key for an entity from the names of the Tags that QuotationTagConverter finds
 * on it. The names are ordered and the key is capped at 400 characters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations.Converters;

public class QuotationTagSortExpression
{
    public static string CreateSortTerm(Entity entity)
    {
        QuotationTagConverter c = new QuotationTagConverter();
        // The converter returns an empty list for entities that are not Quotations, so those end
        // up with an empty term.
        if (c.Convert(entity, typeof(Entity), null, CultureInfo.InvariantCulture) is not List<Tag> t)
        {
            return string.Empty;
        }

        return BuildSortTerm(t.OrderBy(t => t.Name));
    }

    private static string BuildSortTerm(IEnumerable<Tag> tags)
    {
        var sortterm = string.Empty;
        const int maxLength = 400;
        foreach (var t in tags)
        {
            var tag = string.Format("[{0}]".NlsNeutral(), t.Name); // $NON-NLS $
            // Only the first tag gets the UiString.Space prefix. For example, tags A and B give
            // that space value followed by "[A][B]".
            if (string.IsNullOrEmpty(sortterm))
            {
                tag = $"{UiString.Space}{tag}";
            }
            // The loop stops at the first tag that would push the length past 400, and drops that
            // tag and every later one, even shorter ones. For example, at length 395 a 7-character
            // "[Alpha]" would reach 402, so the term ends at 395.
            if ((sortterm.Length + tag.Length) > maxLength)    
            {
                return sortterm;
            }
            sortterm += tag;
        }

        return sortterm;
    }
}
