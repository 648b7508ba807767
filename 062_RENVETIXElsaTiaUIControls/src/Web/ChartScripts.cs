using System;
using System.Windows;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Controls.Web
{
    /// <summary>
    /// Scripts that the chart pages in a web view are sent.
    /// </summary>
    internal static class ChartScripts
    {
        /// <summary>
        /// The call that tells the page its size: the WPF size times the DPI scale, written with
        /// the invariant culture so a decimal comma never splits a number.
        /// </summary>
        internal static string UpdateSize(Size size, double scale) =>
            FormattableString.Invariant($"window.updateSize({size.Width * scale},{size.Height * scale});").NlsNeutral();
    }
}
