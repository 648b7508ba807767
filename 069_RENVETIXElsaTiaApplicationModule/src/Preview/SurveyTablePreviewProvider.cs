/*
 * Previews a whole survey document as a table, through one cache shared by all of its visuals.
 * GetMerit applies only to a TextSurvey medium with a content handle and no location. It also
 * loads the table through the cache and declines when no columns come out, so a later Display for
 * the same source usually reuses that table. Clear empties the visual but keeps the cache, while
 * DisposeVisual also drops the cache.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Preview
{
    public class SurveyTablePreviewProvider : IDocumentPreviewProvider
    {
        private readonly SurveyPreviewTableCache _cache = new SurveyPreviewTableCache();

        public PreviewMerit GetMerit(IPreviewer previewer, Source source, ILocation location)
        {
            if (previewer?.Session is null) return PreviewMerit.NotApplicable;
            if (source is null) return PreviewMerit.NotApplicable;
            if (source.Medium is null) return PreviewMerit.NotApplicable;
            if (source.Medium.CurrentContentHandle is null) return PreviewMerit.NotApplicable;
            if (source.Medium.MediaType != MediaContentType.TextSurvey) return PreviewMerit.NotApplicable;
            // Located previews are left to other providers; this one handles only the document as
            // a whole.
            if (location is not null) return PreviewMerit.NotApplicable;

            // Loading here means an unreadable file or an empty table is declined before any
            // visual is created.
            var table = _cache.GetTable(previewer.Session, source);
            return table is null || table.Columns.Count == 0 ? PreviewMerit.NotApplicable : PreviewMerit.VerySpecific;
        }

        public Visual CreateVisual(IPreviewer previewer)
        {
            return new SurveyTablePreviewControl();
        }

        /// <summary>
        /// A null session or source makes the cache return null, which clears the control.
        /// </summary>
        public void Display(IPreviewer previewer, Visual visual, Source source, ILocation location, bool forceUpdate)
        {
            ((SurveyTablePreviewControl)visual).ShowTable(_cache.GetTable(previewer?.Session, source));
        }

        public void Display(IPreviewer previewer, Visual visual, LocationContext context, bool forceUpdate)
        {
            ((SurveyTablePreviewControl)visual).ShowTable(_cache.GetTable(previewer?.Session, context?.Source));
        }

        public void Clear(IPreviewer previewer, Visual visual)
        {
            ((SurveyTablePreviewControl)visual).ShowTable(null);
        }

        public void DisposeVisual(IPreviewer previewer, Visual visual)
        {
            ((SurveyTablePreviewControl)visual).ShowTable(null);
            // The cache is shared by every visual of this provider, so disposing any one of them
            // drops the cached table and its listener for all.
            _cache.Clear();
        }
    }
}
