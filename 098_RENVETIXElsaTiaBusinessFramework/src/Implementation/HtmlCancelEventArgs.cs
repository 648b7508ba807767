/*
 * Carries an MSHTML event object to handlers, adding a flag they can set to ask that the event be
 * cancelled.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Implementation
{
    #region Using Directives

    using System.Windows;
    using System.Windows.Controls;
    using RENVETIX.ElsaTia.MsHtml;

    #endregion Using Directives

    public class HtmlCancelEventArgs : HtmlEventArgs
    {
        #region Structors

        /// <summary>
        /// Passes the event object to the base class unchanged.
        /// </summary>
        public HtmlCancelEventArgs(IHTMLEventObj evt)
            : base(evt)
        {
        }

        #endregion Structors

        #region Public Instance Properties

        /// <summary>
        /// Starts as false and stays false unless a handler sets it.
        /// </summary>
        public bool Cancel { get; set; }

        #endregion Public Instance Properties
    }
}
