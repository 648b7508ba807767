/*
 * Exposes the Common UiString's Empty, Null and Space values as static properties in this
 * namespace, each read from the Common type on every access.
 */
using System.Collections.Concurrent;
using System.Resources;
using System.Windows.Markup;
using System.Xaml;
using UiStrings = RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.MarkupExtensions.I18n
{
    public static class UiString
    {
        public static UiStrings.UiString Empty => UiStrings.UiString.Empty;

        public static UiStrings.UiString Null => UiStrings.UiString.Null;

        public static UiStrings.UiString Space => UiStrings.UiString.Space;
    }
}
