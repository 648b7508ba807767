/*
 * Gathers ribbon templates and ribbon tabs for a DocumentViewerHost from several providers.
 * Execute creates one Parameters object and runs the multiple-provider service on it, so providers
 * can add items through AddRibonItems. Afterwards, what the providers added is wrapped in a
 * Result.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Ribbons;

namespace RENVETIX.ElsaTia.UI.Services
{
    public abstract class DocumentViewerHostRibbonExtensionService : MultipleProviderServiceBase<DocumentViewerHostRibbonExtensionService.Parameters>
    {

        public class Parameters
        {
            public DocumentViewerHost DocumentViewerHost { get; }

            /// <summary>
            /// The two lists grow independently: the one-argument overload adds tabs without a
            /// template, so Templates and RibbonTabs are not index-aligned.
            /// </summary>
            private readonly List<RibbonTemplateCollection> Templates = new List<RibbonTemplateCollection>();
            private readonly List<RibbonTabsCollection> RibbonTabs = new List<RibbonTabsCollection>();

            public Parameters(DocumentViewerHost host, OpenDocumentService.Parameters openDocumentParameters)
            {
                Contract.RequiresNotNull(host, nameof(host));
                DocumentViewerHost = host;
                OpenDocumentParameters = openDocumentParameters;
            }
            public void AddRibonItems(RibbonTabsCollection ribbonTabs)
            {
                Contract.RequiresNotNull(ribbonTabs, nameof(ribbonTabs));
                RibbonTabs.Add(ribbonTabs);
            }

            public void AddRibonItems(RibbonTemplateCollection templates, RibbonTabsCollection ribbonTabs)
            {
                Contract.RequiresNotNull(templates, nameof(templates));
                Contract.RequiresNotNull(ribbonTabs, nameof(ribbonTabs));

                Templates.Add(templates);
                RibbonTabs.Add(ribbonTabs);
            }

            public OpenDocumentService.Parameters OpenDocumentParameters { get; }

            /// <summary>
            /// AsReadOnly wraps the live lists rather than copying them, so a Result also shows
            /// items added later through the same Parameters.
            /// </summary>
            internal Result GetResult() => new Result(Templates.AsReadOnly(), RibbonTabs.AsReadOnly());
        }

        public struct Result
        {
            public readonly IReadOnlyList<RibbonTemplateCollection> Templates;
            public readonly IReadOnlyList<RibbonTabsCollection> RibbonTabs;

            public Result(IReadOnlyList<RibbonTemplateCollection> templates, IReadOnlyList<RibbonTabsCollection> ribbonTabs) : this()
            {
                Templates            = templates;
                RibbonTabs           = ribbonTabs;
            }
        }

        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
        }

        /// <summary>
        /// Unless a provider overrides this, it reports the base-provider-with-fallback merit.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.BaseProviderServiceWithFallback);
        }

        #region Execution

        /// <summary>
        /// The session and host are required. This method doesn't check openDocumentParameters; it
        /// is passed through for providers to read.
        /// </summary>
        public static Result Execute(ProjectSession session, DocumentViewerHost host, OpenDocumentService.Parameters openDocumentParameters)
        {
            Contract.RequiresNotNull(session,   nameof(session));
            Contract.RequiresNotNull(host, nameof(host));

            Parameters parameters = new Parameters(host, openDocumentParameters);

            session.ExecuteMultipleProviderService<DocumentViewerHostRibbonExtensionService, Parameters>(parameters);

            // The result is read after the service call returns, so it holds everything the
            // providers added during that call.
            return parameters.GetResult();
        }

        #endregion

        #region Internals

        protected DocumentViewerHostRibbonExtensionService() { }
        #endregion

    }
}
