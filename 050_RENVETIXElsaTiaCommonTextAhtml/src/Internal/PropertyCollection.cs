/*
 * Merges the properties of several CSS style declarations into one case-insensitive lookup keyed
 * by property name. When no declaration holds any property, FromStyles returns the shared Empty
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AngleSharp.Css.Dom;
using RENVETIX.ElsaTia.Common;

#pragma warning disable CS8604 // Possible null reference argument.
#nullable enable

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
  internal static class PropertyCollection
  {
    #region Implementation

    private class Implementation : Dictionary<string, ICssProperty>, IPropertyCollection
    {
      public Implementation() : base(StringComparer.OrdinalIgnoreCase) { }
      public Implementation(IEnumerable<ICssStyleDeclaration> styles) : base(StringComparer.OrdinalIgnoreCase)
      {
        foreach (var style in styles)
        {
          foreach (var property in style)
          {
            var existingProperty = ((IDictionary<string, ICssProperty>)this).GetValueOrDefault(property.Name);
            // Later declarations replace earlier ones of the same name, unless the earlier one is
            // !important and the later one is not. After "color:red !important" then "color:blue",
            // red is kept; "color:blue !important" would replace it.
            if (existingProperty == null || !existingProperty.IsImportant || property.IsImportant)
            {
              this[property.Name] = property;
            }
          }
        }
      }

      public ICssProperty GetProperty(string name)
      {
        // Absent names give null rather than throwing.
        TryGetValue(name, out var value);
        return value;
      }
    }

    #endregion

    public static readonly IPropertyCollection Empty = new Implementation();

    public static IPropertyCollection FromStyles(IEnumerable<ICssStyleDeclaration> styles)
    {
      if (styles.Any(style => style.Any()))
      {
        return new Implementation(styles);
      }
      return Empty;
    }
  }
}
