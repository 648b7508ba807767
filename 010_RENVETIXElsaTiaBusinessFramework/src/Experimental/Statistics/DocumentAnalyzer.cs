/*
 * Analyzes one text medium of a project session. It asks the session for a content accessor for
 * the medium, runs the document analysis on it and then reports statistics. A medium with no
 * accessor is skipped entirely.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Experimental.Statistics
{
    internal class DocumentAnalyzer
    {
        public DocumentAnalyzer (ProjectSession session, Medium medium)
        {
            this.Session = session;
            this.Medium = medium;
        }

        public void Analyze ()
        {
            var accessor = this.Session.GetDocumentContentAccessor (this.Medium);

            if (accessor != null)
            {
                try
                {
                    this.AnalyzeAHtmlDocument (accessor);
                }
                catch (Exception)
                {
                    // A failure is only reported as a usage event. Statistics are still reported
                    // afterwards, so a document whose analysis threw still produces a report.
                    Helper.Report("XX - AHTML - Error: Cannot analyze document: ".NlsNeutral());
                }

                this.ReportAHtmlDocumentStatistics ();
            }
        }

        private void AnalyzeAHtmlDocument (IDocumentContentAccessor accessor)
        {

        }

        private void ReportAHtmlDocumentStatistics ()
        {

        }

        #region private fields

        private readonly ProjectSession Session;
        private readonly Medium Medium;

        #endregion
    }
}
