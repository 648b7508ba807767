/*
 * Defines the abstract service that opens a code-document table, plus static Execute overloads
 * that fill its Parameters. Each typed overload sets exactly one list. The List<Entity> overload
 * sorts mixed entities into the matching lists. Every overload then passes the struct to the
 * session's ExecuteService. The parameterless overload leaves every list null, so nothing is
 * preselected.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class OpenCodeDocumentTableService : ServiceBase<OpenCodeDocumentTableService.Parameters>
{
    /// <summary>
    /// The project session used by the service.
    /// </summary>
    public ProjectUiSession Session { get; }

    /// <summary>
    /// Six independent selections. A null list means that kind of entity was not supplied.
    /// </summary>
    public struct Parameters
    {
        public List<Tag> Tags;
        public List<TagGroup> TagGroups;
        public List<Document> Documents;
        public List<DocumentGroup> DocumentGroups;
        public List<Folder> TagFolders;
        public List<Folder> DocumentFolders;

        /// <summary>
        /// True only when all six lists are null. An empty but non-null list counts as supplied, so
        /// new Parameters() { Tags = [] } gives false.
        /// </summary>
        public bool HasNoEntities =>
             Tags is null &&
             TagGroups is null &&
             Documents is null &&
             DocumentGroups is null &&
             TagFolders is null &&
             DocumentFolders is null;
    }

    public OpenCodeDocumentTableService( ProjectUiSession session )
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

    /// <summary>
    /// A default struct has every list null, so HasNoEntities is true for this call.
    /// </summary>
    public static ServiceResult<OpenCodeDocumentTableService> Execute( ProjectSession session )
    {
        Contract.RequiresNotNull( session, nameof( session ) );

        var parameters = new Parameters();

        return session.ExecuteService<OpenCodeDocumentTableService, Parameters>( parameters );
    }

    /// <summary>
    /// Because List&lt;T&gt; is invariant, a List&lt;Tag&gt; argument binds here and never to the
    /// List&lt;Entity&gt; overload.
    /// </summary>
    public static ServiceResult<OpenCodeDocumentTableService> Execute( ProjectSession session, List<Tag> tags )
    {
        Contract.RequiresNotNull( session, nameof( session ) );
        Contract.RequiresNotNull( tags, nameof( tags ) );

        var parameters = new Parameters() { Tags = tags };

        return session.ExecuteService<OpenCodeDocumentTableService, Parameters>( parameters );
    }

    public static ServiceResult<OpenCodeDocumentTableService> Execute( ProjectSession session, List<TagGroup> groups )
    {
        Contract.RequiresNotNull( session, nameof( session ) );
        Contract.RequiresNotNull( groups, nameof( groups ) );

        var parameters = new Parameters() { TagGroups = groups };

        return session.ExecuteService<OpenCodeDocumentTableService, Parameters>( parameters );
    }

    public static ServiceResult<OpenCodeDocumentTableService> Execute( ProjectSession session, List<Document> documents )
    {
        Contract.RequiresNotNull( session, nameof( session ) );
        Contract.RequiresNotNull( documents, nameof( documents ) );

        var parameters = new Parameters() { Documents = documents };

        return session.ExecuteService<OpenCodeDocumentTableService, Parameters>( parameters );
    }

    public static ServiceResult<OpenCodeDocumentTableService> Execute( ProjectSession session, List<DocumentGroup> groups )
    {
        Contract.RequiresNotNull( session, nameof( session ) );
        Contract.RequiresNotNull( groups, nameof( groups ) );

        var parameters = new Parameters() { DocumentGroups = groups };

        return session.ExecuteService<OpenCodeDocumentTableService, Parameters>( parameters );
    }

    /// <summary>
    /// Sorts entities by runtime type. For example, [tag A, document folder F] yields Tags=[A] and
    /// DocumentFolders=[F], with the other four lists left null. An empty input leaves all lists
    /// null, the same as the parameterless overload.
    /// </summary>
    public static ServiceResult<OpenCodeDocumentTableService> Execute( ProjectSession session, List<Entity> entities )
    {
        Contract.RequiresNotNull( session, nameof( session ) );
        Contract.RequiresNotNull( entities, nameof( entities ) );

        var parameters = new Parameters();

        var tags = entities.OfType<Tag>().ToList();
        // A list is assigned only when it has items, so kinds that are absent stay null and
        // HasNoEntities keeps its meaning.
        if( tags.Any() )
        {
            parameters.Tags = tags;
        }

        var tagGroups = entities.OfType<TagGroup>().ToList();
        if( tagGroups.Any() )
        {
            parameters.TagGroups = tagGroups;
        }

        var docs = entities.OfType<Document>().ToList();
        if( docs.Any() )
        {
            parameters.Documents = docs;
        }


        var docGroups = entities.OfType<DocumentGroup>().ToList();
        if( docGroups.Any() )
        {
            parameters.DocumentGroups = docGroups;
        }

        // Folders are split by ContentType. A folder whose content is neither tags nor documents
        // lands in neither list and is dropped.
        var tagFolders = entities.OfType<Folder>().Where( f => f.ContentType == EntityType.Tag ).ToList();
        if( tagFolders.Any() )
        {
            parameters.TagFolders = tagFolders;
        }

        var docFolders = entities.OfType<Folder>().Where( f => f.ContentType == EntityType.Document ).ToList();
        if( docFolders.Any() )
        {
            parameters.DocumentFolders = docFolders;
        }

        return session.ExecuteService<OpenCodeDocumentTableService, Parameters>( parameters );
    }
}
