using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;

namespace RENVETIX.ElsaTia.UI.Services
{
    /// <summary>
    /// Base class for services that handle interaction with URLs pointing to ATLAS.ti quotation locations.
    /// </summary>
    public abstract class DefaultQuotationURLActionService:
        ServiceBase
            <DefaultQuotationURLActionService.Parameters>
    {
        #region local classes
        /// <summary>
        /// Parameters for use as the <em>Parameters</em> in the
        /// <see cref="IService.Execute(ServiceParameters, ServiceCallParameters)"/>
        /// method for services of type <see cref="DefaultQuotationURLActionService"/>.
        /// </summary>
        public struct Parameters
        {
            /// <summary>
            /// The deep reference to use to determine details about the location being identified by the URL.
            /// </summary>
            public DeepReference Reference;

            /// <summary>
            /// Gets or sets a string that specifies a <see cref="DeepReference"/>
            /// that, if valid, is used as the <see cref="Reference"/>.
            /// </summary>
            public string URL
            {
                // Returns null when no valid reference has been set, because the null-conditional
                // skips ToString on a null reference.
                get => Reference?.ToString();
                // TryCreate's result is ignored, so an unparseable URL leaves Reference at
                // whatever TryCreate writes to its out argument, and no exception is thrown for
                // it.
                set => DeepReference.TryCreate(value, out Reference);
            }

            /// <summary>
            /// The UI service to use for reporting any failures.
            /// </summary>
            public IUiService UiService;

            /// <summary>
            /// Flag indicating whether a mouse action generated the operation, which corresponds to whether to allow
            /// keyboard focus to be set as a side-effect of the operation.
            /// </summary>
            public bool WasMouseInitiated;

            /// <summary>
            /// Flag indicating whether to allow the <see cref="DocumentViewerHost"/> to take focus when the document opens.
            /// If <em>false</em>, the document is only opened as a background document in the current window without taking focus.
            /// </summary>
            public bool AllowDocumentViewerToTakeFocus;
        }
        #endregion

        /// <summary>
        /// The project session the service runs in, if any.
        /// </summary>
        public ProjectUiSession ProjectSession { get; }

        /// <summary>
        /// The application session the service runs in.
        /// </summary>
        public ApplicationUiSession ApplicationSession { get; }

        /// <summary>
        /// Initialize a project-related service.
        /// </summary>
        /// <param name="session">The context for the service; must not be null.</param>
        protected DefaultQuotationURLActionService(ProjectUiSession session)
        {
            // Both sessions come from the project session, so a project-bound service always has
            // an application session as well.
            Contract.RequiresNotNull(session, nameof(session));
            ProjectSession = session;
            ApplicationSession = session.ApplicationUiSession;
        }

        /// <summary>
        /// Initialize an application-related service.
        /// </summary>
        /// <param name="session">The context for the service; must not be null.</param>
        protected DefaultQuotationURLActionService(ApplicationUiSession session)
        {
            // ProjectSession stays null on this path, so derived services must check it before
            // use.
            Contract.RequiresNotNull(session, nameof(session));
            ApplicationSession = session;
        }

        /// <summary>
        /// Check whether the parameters passed to the service are valid.
        /// </summary>
        /// <param name="parameters">The parameters to examine. </param>
        protected override void CheckParameters(Parameters parameters)
        {
            // Parameters is a struct, so this check boxes a value that can never be null and
            // therefore always passes.
            Contract.RequiresNotNull(parameters, nameof(parameters));
        }

        /// <summary>
        /// Convenience method to run the service for a project session.
        /// </summary>
        /// <param name="session">The context for the service; must not be null.</param>
        /// <param name="parameters">The service parameters.</param>
        /// <returns>The service result.</returns>
        public static ServiceResult<DefaultQuotationURLActionService> Execute(
            ProjectSession session, Parameters parameters)
        {
            // The service type to run is resolved by the session from the abstract base type, so
            // callers need not know which derived service handles the link.
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<DefaultQuotationURLActionService, Parameters>(parameters);
        }

        /// <summary>
        /// Convenience method to run the service for an application session.
        /// </summary>
        /// <param name="session">The context for the service; must not be null.</param>
        /// <param name="parameters">The service parameters.</param>
        /// <returns>The service result.</returns>
        public static ServiceResult<DefaultQuotationURLActionService> Execute(
            ApplicationUiSession session, Parameters parameters)
        {
            // Same dispatch as the project overload, for links opened when no project window is
            // current.
            Contract.RequiresNotNull(session, nameof(session));
            return session.ExecuteService<DefaultQuotationURLActionService, Parameters>(parameters);
        }
    }
}
