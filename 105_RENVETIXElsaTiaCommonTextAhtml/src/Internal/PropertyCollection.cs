/*
 * Merges a sequence of CSS style declarations into a single case-insensitive map from property
 * name to property. Declarations are applied in order, and !important decides which value
 * survives. Input without any declaration returns the shared Empty instance.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using AngleSharp.Css.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    internal static class PropertyCollection
    {
        public static readonly IPropertyCollection Empty = new Implementation();

        public static IPropertyCollection FromStyles(IEnumerable<ICssStyleDeclaration> styles)
        {
            // The styles sequence is enumerated here and again during merging.
            var any = styles.Any(style => style.Any());
            return any ? new Implementation(styles) : Empty;
        }

        private class Implementation : Dictionary<string, ICssProperty>, IPropertyCollection
        {
            public Implementation()
                : base(StringComparer.OrdinalIgnoreCase) { }

            public Implementation(IEnumerable<ICssStyleDeclaration> styles)
                : base(StringComparer.OrdinalIgnoreCase)
            {
                foreach (var style in styles)
                {
                    foreach (var declaration in style)
                    {
                        var existing = this.GetValueOrDefault(declaration.Name);
                        // A later declaration replaces an earlier one unless only the earlier is
                        // important. For red !important, then blue, then green !important, red
                        // survives blue and green replaces it.
                        if (existing == null || !existing.IsImportant || declaration.IsImportant)
                            this[declaration.Name] = declaration;
                    }
                }
            }

            public ICssProperty GetProperty(string name)
            {
                // Returns null when the name is absent.
                this.TryGetValue(name, out ICssProperty value);
                return value;
            }
        }
    }
}
