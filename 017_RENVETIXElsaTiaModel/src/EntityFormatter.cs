using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model
{
    /// <summary>
    /// Renders entities as text in the <see cref="EntityStringFormat"/>s.
    /// </summary>
    internal static class EntityFormatter
    {
        /// <summary>
        /// An entity is named by its name in every format; <see cref="EntityStringFormat.WithQuotes"/>
        /// puts it in quotation marks.
        /// </summary>
        public static string FormatEntity(Entity entity, EntityStringFormat format)
        {
            var name = entity.Name ?? String.Empty;
            return format switch
            {
                EntityStringFormat.WithQuotes => Quote(name),
                _ => name
            };
        }

        /// <summary>
        /// A quotation is named by its number and display name ("3:12 Interview start"); the short
        /// formats give the number alone, <see cref="EntityStringFormat.Long"/> and
        /// <see cref="EntityStringFormat.PrefixWithDocName"/> prefix the name of its document.
        /// </summary>
        public static string FormatQuotation(Quotation quotation, EntityStringFormat format)
        {
            switch (format)
            {
                case EntityStringFormat.Short:
                case EntityStringFormat.ShortReference:
                    return quotation.DisplayNumber;
                case EntityStringFormat.Long:
                case EntityStringFormat.PrefixWithDocName:
                    var sourceName = quotation.Layer?.Source?.Name;
                    return String.IsNullOrEmpty(sourceName)
                        ? quotation.FullDisplayName
                        : sourceName + ": ".NlsNeutral() + quotation.FullDisplayName;
                case EntityStringFormat.WithQuotes:
                    return Quote(quotation.FullDisplayName);
                default:
                    return quotation.FullDisplayName;
            }
        }

        private static string Quote(string text) => "\"".NlsNeutral() + text + "\"".NlsNeutral();
    }
}
