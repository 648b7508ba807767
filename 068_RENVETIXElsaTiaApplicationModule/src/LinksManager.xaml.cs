/*
 * Turns either end of a link into display text and orders links by one of their ends. Convert
 * gives a tag's name, a quotation's bracketed document and quotation numbers followed by its
 * display name, or an entity's name. The two location comparers screen out nulls and non-links,
 * then pass the chosen end to CompareLinkEnd.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ViewModels;
using static RENVETIX.ElsaTia.Common.UiString;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    public class LinksEndTypeConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Tag and Quotation are tested before the general Entity case so their own formats are
        /// used; a value of none of these types, null included, gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Tag tag)
            {
                return tag.Name;
            }
            else if (value is Quotation quotation)
            {
                // Example: a quotation numbered 7 in document 3 with display name Intro gives
                // "[3:7] Intro".
                return $"[{quotation.Document.Number}:{quotation.Number}] {quotation.DisplayName}".NlsNeutral();
            }
            else if (value is Entity entity)
            {
                return entity.Name;
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
        
        /// <summary>
        /// A null a returns -1 before b is checked, so two nulls also give -1; a non-Link or a link
        /// without a Target sorts first.
        /// </summary>
        public static int CompareLocationTarget(Entity a, Entity b)
        {
            // null is smaller than any value
            if (a == null) {return -1;}

            if (b == null) {return 1;}

            var linkA = a as Link;
            var linkB = b as Link;

            if (linkA == null || linkA.Target == null) {return -1;}

            if (linkB == null || linkB.Target == null) {return 1;}

            // Compare Tags <-> Tags and compare Quotations <-> Quotations
            return CompareLinkEnd(linkA.Target, linkB.Target);
        }

        public static int CompareLocationSource(Entity a, Entity b)
        {
            // null is smaller than any value
            if (a == null) {return -1;}

            if (b == null) {return 1;}

            var linkA = a as Link;
            var linkB = b as Link;

            if (linkA == null || linkA.Source == null) {return -1;}

            if (linkB == null || linkB.Source == null) {return 1;}

            // Compare Tags <-> Tags and compare Quotations <-> Quotations
            return CompareLinkEnd(linkA.Source, linkB.Source);
        }

        /// <summary>
        /// Tags order by name; quotations in the same document order by their number, otherwise by
        /// document number, so 2:1 comes after 1:9; mixed kinds or other entities count as equal
        /// (0).
        /// </summary>
        public static int CompareLinkEnd(Entity a, Entity b)
        {
            var tagA = a as Tag;
            var tagB = b as Tag;

            if (tagA != null && tagB != null) {return tagA.Name.CompareTo(tagB.Name);}

            var quotationA = a as Quotation;
            var quotationB = b as Quotation;

            if (quotationA != null && quotationB != null)
            {
                if (quotationA.Document == quotationB.Document)
                {
                    return quotationA.Number.CompareTo(quotationB.Number);
                }

                return quotationA.Document.Number.CompareTo(quotationB.Document.Number);
            }

            return 0;
        }
    }
}
