/*
 * Turns link ends into display text for WPF bindings and supplies comparers for sorting links by
 * their source or target end. Convert is one-way, and ConvertBack always throws. The two location
 * comparers reduce each Entity to its Link end and pass it to CompareLinkEnd, which orders tags by
 * name and quotations by document origin, document number and quotation number.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public class LinksEndTypeConverter : IValueConverter
    {
        /// <summary>
        /// Tag and Quotation are matched before the general Entity case so they get their own text.
        /// A quotation becomes "[document number:quotation number] display name", and anything
        /// else, including null, gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value)
            {
                case Tag tag:
                    return tag.Name;
                case Quotation quotation:
                    return "[{0}:{1}] {2}".NlsNeutralFormat(quotation.DocumentNumber, quotation.Number, quotation.DisplayName);
                case Entity entity:
                    return entity.Name;
                default:
                    return String.Empty;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A null or non-link entity, or a link without a target, sorts before the other argument.
        /// Because a is tested first, two nulls give -1, not 0.
        /// </summary>
        public static int CompareLocationTarget(Entity a, Entity b)
        {
            if (a == null)
            {
                return -1;
            }
            if (b == null)
            {
                return 1;
            }

            Link na = a as Link;
            Link nb = b as Link;

            if (na == null || na.Target == null)
            {
                return -1;
            }
            if (nb == null || nb.Target == null)
            {
                return 1;
            }

            return CompareLinkEnd(na.Target, nb.Target);
        }

        /// <summary>
        /// Uses the same ordering as CompareLocationTarget, applied to the link sources.
        /// </summary>
        public static int CompareLocationSource(Entity a, Entity b)
        {
            if (a == null)
            {
                return -1;
            }
            if (b == null)
            {
                return 1;
            }

            Link na = a as Link;
            Link nb = b as Link;

            if (na == null || na.Source == null)
            {
                return -1;
            }
            if (nb == null || nb.Source == null)
            {
                return 1;
            }

            return CompareLinkEnd(na.Source, nb.Source);
        }

        public static int CompareLinkEnd(Entity a, Entity b)
        {
            Tag tagA = a as Tag;
            Tag tagB = b as Tag;

            if (tagA != null && tagB != null)
            {
                return tagA.Name.CompareTo(tagB.Name);
            }

            Quotation quotationA = a as Quotation;
            Quotation quotationB = b as Quotation;

            // This is reached when the two ends are not both tags. If neither end is a Quotation,
            // both casts are null and the ends count as equal. A tag paired with a quotation sorts
            // before it.
            if (quotationA == quotationB)
            {
                return 0;
            }
            if (quotationA == null)
            {
                return -1;
            }
            if (quotationB == null)
            {
                return 1;
            }

            // Quotations whose Source is a Document get priority 0 and sort before those with any
            // other source, which get priority 1.
            int GetPriority(Quotation q) => q.Source as Document == null ? 1 : 0;

            int comparison = GetPriority(quotationA).CompareTo(GetPriority(quotationB));
            if (comparison != 0)
            {
                return comparison;
            }

            // Document numbers are compared only when both sources are documents. Otherwise, or on
            // a tie, the quotation numbers decide.
            if (quotationA.Source is Document documentA &&
                quotationB.Source is Document documentB)
            {
                int documentNumberComparison = documentA.Number.CompareTo(documentB.Number);
                if (documentNumberComparison != 0)
                {
                    return documentNumberComparison;
                }
            }

            return quotationA.Number.CompareTo(quotationB.Number);
        }
    }
}
