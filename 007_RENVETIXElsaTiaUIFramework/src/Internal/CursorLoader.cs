/*
 * Loads a cursor from a resource in this assembly, using the assembly's own name in the pack URI.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using Cursor = System.Windows.Input.Cursor;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal static class CursorLoader
{
    internal static Cursor LoadCursor(string name)
    {
        AssemblyName name1 = typeof (CursorLoader).Assembly.GetName();
        return new Cursor(Application.GetResourceStream(new Uri(string.Format("pack://application:,,,/{0};component{1}".NlsNeutral(), (object) name1.Name, (object) name), UriKind.Absolute)).Stream);
    }
}
