/*
 * Configures the shared scroll-and-zoom base for the survey viewer with the default zoom limits
 * and factor lists. It shows the horizontal scroll bar only when needed and turns off overscroll.
 */
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Internals;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    internal sealed class SurveyScrollAndZoomManager : ScrollAndZoomManager
    {
        internal SurveyScrollAndZoomManager(DocumentViewerHost host) : base(host, DefaultMinimum, DefaultMaximum, 1.0, 1.0, DefaultPredefinedFactors, DefaultZoomMenuFactors)
        {
        }

        /// <summary>
        /// The horizontal scroll bar appears only when it is needed.
        /// </summary>
        public override ScrollBarVisibility HorizontalScrollBarVisibility => ScrollBarVisibility.Auto;

        protected override bool SupportsOverscroll => false;
    }
}
