/*
 * Carries an HTML event object inside EventArgs so it can pass through standard .NET event
 * handlers.
 */
using System;
using RENVETIX.ElsaTia.MsHtml;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
    public class HtmlEventArgs : EventArgs
    {
        public IHTMLEventObj EventData { get; }

        public HtmlEventArgs(IHTMLEventObj evt)
        {
            // Stored as given, and a null argument is not rejected.
            EventData = evt;
        }
    }
}
