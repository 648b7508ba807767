/*
 * Defines the abstract service that opens a code co-occurrence table. Callers use the static
 * Execute. It checks the session and tag list, packs them with the selection type and folders into
 * a Parameters struct, and hands that to the session's ExecuteService. The service class itself
 * adds only a fixed NormalPlus merit.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class OpenCodeCoocurenceTableService : ServiceBase<OpenCodeCoocurenceTableService.Parameters>
{
    /// <summary>
    /// The project session used by the service.
    /// </summary>
    public ProjectUiSession Session { get; }

    public struct Parameters
    {
        public CodeCoocurrenceSelectionType SelectionType;
        public List<Tag> Tags;
        public List<Folder> Folders;
    }

    public OpenCodeCoocurenceTableService( ProjectUiSession session )
    {
        Contract.RequiresNotNull( session, nameof( session ) );
        Session = session;
    }

    protected override void CheckParameters( Parameters parameters )
    {
        Contract.RequiresNotNull( parameters, nameof( parameters ) );
    }

    protected override ServiceMerit InternalQueryMerit( Parameters parameters )
    {
        return new ServiceMerit( ServiceMerit.MeritEnum.NormalPlus );
    }

    public static ServiceResult<OpenCodeCoocurenceTableService> Execute( ProjectSession session, CodeCoocurrenceSelectionType selectionType, List<Tag> tags, List<Folder> folders = null )
    {
        Contract.RequiresNotNull( session, nameof( session ) );
        Contract.RequiresNotNull( tags, nameof( tags ) );

        // After this line Folders is never null, because an omitted folder list becomes an empty
        // list. Tags is already known to be non-null from the check above.
        var parameters = new Parameters() { Tags = tags, SelectionType = selectionType, Folders = folders ?? [] };

        return session.ExecuteService<OpenCodeCoocurenceTableService, Parameters>( parameters );
    }
}
