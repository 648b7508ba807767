/*
 * Declares the abstract service that opens a quotation reader for a set of location contexts, run
 * through the session by Execute. Parameters carry the window options, and IsSessionVaild lets
 * implementations check that the session can serve a reader before they open one.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class OpenQuotationReaderService : ServiceBase<OpenQuotationReaderService.Parameters>
{
    public static ServiceResult<OpenQuotationReaderService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenQuotationReaderService, Parameters>(parameters);
    }

    public OpenQuotationReaderService(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }

    public ProjectUiSession Session { get; }

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
    }

    /// <summary>
    /// True only when the session exists, is active, and has both a current library and a project.
    /// </summary>
    protected bool IsSessionVaild()
    {
        return Session != null
               && Session.State == SessionState.Active
               && Session.CurrentLibrary != null
               && Session.Project != null;
    }

    public struct Parameters
    {
        private IUiService uiService;

        public IUiService UiService
        {
            readonly get => uiService;
            set => uiService = value;
        }

        public Entity Entity;

        public IReadOnlyCollection<LocationContext> ContextCollection;

        public bool? OpenNewWindow;

        public UiString Caption;

        public FloatingPosition? FloatingPosition;

        public bool? Floating;

        public bool OpenAuxiliary;

        public bool ShowCoocOptions
        {
            readonly get => showCoocOptions;
            set => showCoocOptions = value;
        }

        private bool showCoocOptions;

        /// <summary>
        /// Only this constructor gives the defaults Floating true and OpenNewWindow false;
        /// default(Parameters) or new Parameters() leaves both of them and the context collection
        /// null.
        /// </summary>
        public Parameters(IReadOnlyCollection<LocationContext> context)
        {
            showCoocOptions = false;
            // The collection reference is stored as given, not copied, so later changes to the
            // underlying collection show through.
            ContextCollection = context;

            Entity = null;
            OpenNewWindow = false;
            Caption = default;
            FloatingPosition = null;
            uiService = null;
            Floating = true;
            OpenAuxiliary = false;
        }
    }
}
