/*
 * Loads a WPF Cursor from a resource stream compiled into this assembly.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using WpfApplication = System.Windows.Application;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Internals
{
    public static class CursorLoader
    {
        internal static Cursor LoadCursor(string name)
        {
            var assemblyName = typeof(CursorLoader).Assembly.GetName();

            return new Cursor(WpfApplication.GetResourceStream(new Uri(
                string.Format("pack://application:,,,/{0};component{1}".NlsNeutral(), assemblyName.Name, name),
                UriKind.Absolute)).Stream);
        }
    }
}
