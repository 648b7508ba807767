/*
 * Read-only name-to-property map of AngleSharp CSS properties, plus a GetProperty lookup.
 */
using System.Collections.Generic;
using AngleSharp.Css.Dom;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal
{
    interface IPropertyCollection : IReadOnlyDictionary<string, ICssProperty>
    {
        ICssProperty GetProperty(string name);
    }
}
