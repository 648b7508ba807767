using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Services
{
    /// <summary>
    /// Base class for services that create simple list reports.
    /// </summary>
    public abstract class SimpleListReportService : ServiceBase<SimpleListReportService.Parameters>
    {
        #region Nested type: Parameters

        /// <summary>
        /// Parameters for service
        /// </summary>
        public class Parameters
        {
            /// <summary>
            /// UI service instance, needed to display message boxes
            /// </summary>
            public IUiService UiService { get; }

            /// <summary>
            /// Gets the optional <see cref="ApplicationUiSession"/>.
            /// </summary>
            public ApplicationUiSession AppUiSession { get; private set; }

            /// <summary>
            /// List with the list report entries
            /// </summary>
            public IReadOnlyList<ListReportEntry> ReportEntries { get; }

            /// <summary>
            /// Title of the report
            /// </summary>
            public UiString Title { get; set; }

            /// <summary>
            /// Additional description of the report
            /// </summary>
            public UiString Description { get; set; }

            /// <summary>
            /// Determines if the report can be saved to a text file.
            /// </summary>
            public bool CanBeSaved { get; set; }

            /// <summary>
            /// Suggested name of the file to save the report as.
            /// It may be <c>null</c>. 
            /// </summary>
            public string SuggestedFilename { get; set; }

            /// <summary>
            /// New serivade parameters
            /// </summary>
            public Parameters()
            {
                // Only this constructor sets CanBeSaved to true; the other one leaves it false,
                // and ReportEntries, UiService and AppUiSession stay null here.
                this.CanBeSaved = true;
            }

            /// <summary>
            /// New serivade parameters
            /// </summary>
            public Parameters(IEnumerable<ListReportEntry> reportEntries, IUiService uiService, ApplicationUiSession appUiSession)
            {
                // Copying the entries into a new list keeps the report from changing if the
                // caller's sequence changes later. A null reportEntries throws here.
                this.ReportEntries = new List<ListReportEntry>(reportEntries);
                this.UiService = uiService;
                this.AppUiSession = appUiSession;
            }
        }

        #endregion

        #region Executing

        /// <summary>
        /// Creates a simple list report and shows it the session's main window.
        /// </summary>
        public static void Execute(Session session, Parameters parameters)
        {
            // Only this overload checks the parameters before dispatching; the other one leaves
            // the null check to CheckParameters.
            Contract.RequiresNotNull(parameters, nameof(parameters));
            session.ExecuteService<SimpleListReportService, Parameters>(parameters);
        }

        /// <summary>
        /// Creates a simple list report and shows it in the session's main window.
        /// </summary>
        public static void Execute(ApplicationUiSession session, Parameters parameters)
        {
            session.ExecuteService<SimpleListReportService, Parameters>(parameters);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Checks service parameters
        /// </summary>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            // Title is the only field that is validated. Description, SuggestedFilename and
            // ReportEntries may all be null.
            if (parameters.Title.IsNullOrWhiteSpace)
            {
                // The message is marked neutral, so it is not translated.
                throw new ArgumentException("Parameter ''Title'' must not null or empty".NlsNeutral());
            }
        }
        #endregion
    }
}
