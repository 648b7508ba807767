/*
 * Describes a debug context-menu command to run against an open document viewer; the work is left
 * to subclasses. Execute requires a session and dispatches the parameters, and the constructor
 * also rejects a null session. The document viewer host is required in two places. CheckParameters
 * demands it, and the merit is Uncapable without it and Normal with it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI.Documents;


// ReSharper disable once CheckNamespace


namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
///     Debug context menu service. Will not do anything, unless the debug configuration is actually chosen.
///     <see cref="ExecutionCommand" />
/// </summary>
public abstract class DebugExecutionService : ServiceBase<DebugExecutionService.Parameters>
{
    public static ServiceResult<DebugExecutionService> Execute(RENVETIX.ElsaTia.Model.Core.ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<DebugExecutionService, Parameters>(parameters);
    }

    public ProjectUiSession Session { get; }

    public DebugExecutionService(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.DocumentViewerHost, nameof(parameters.DocumentViewerHost));

    }

    /// <summary>
    /// Without a host the service reports itself Uncapable; CheckParameters requires the same
    /// field.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters) =>
        parameters.DocumentViewerHost == null
            ? ServiceMerit.Uncapable
            : ServiceMerit.Normal;
    
    public struct Parameters
    {
        /// <summary>
        /// The command to run, of the ExecutionCommand type named in the class summary.
        /// </summary>
        public ExecutionCommand Command;
        public DocumentViewerHost DocumentViewerHost;
        public IAuxiliaryContent AuxiliaryContent;
        public IUiService UiService;
        public bool IsMenuItemChecked;
        public bool WasMouseInitiated;
        public PrimaryItem ParentPrimaryItem;
        public AuxiliaryItem ParentAuxiliaryItem;
    }
}
