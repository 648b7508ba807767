/*
 * Declares the abstract service that opens a manager for relation types, run through the session
 * by Execute. Its constructor is protected, so only derived providers can be built. Parameters
 * must include a caption and can name the preferred region, floating placement, a relation
 * category, the types to show and an icon path.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class OpenRelationTypeManagerService : ServiceBase<OpenRelationTypeManagerService.Parameters>
{
    public ProjectUiSession Session { get; }

    protected OpenRelationTypeManagerService(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        // Apart from the parameters themselves, only the caption is required; region, category,
        // types and icon may all be left unset.
        Contract.RequiresNotNull(parameters.Caption, nameof(parameters.Caption));
    }

    public static ServiceResult<OpenRelationTypeManagerService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenRelationTypeManagerService, Parameters>(parameters);
    }

    public struct Parameters
    {
        public IPrimaryRegion PreferredRegion;
        public UiString Caption;
        public bool?  Floating;
        public FloatingPosition? FloatingPosition;

        public RelationCategory Category;
        public IEnumerable<RelationType> RelationTypes;
        public string IconPath;
    }
}
