/*
 * Collects the entities, media and stored contents to be written into a transfer bundle, and gives
 * each one a string reference id. Entities go into per-type maps keyed by the entity. Stored
 * contents are kept separately, keyed by content identifier, so media that share content share one
 * content entry. Query terms live in a third map. Callers add entries first, then walk each
 * collection, mostly sorted by id, to write it out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using static RENVETIX.ElsaTia.TransferBundle.TransferBundleProject;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export
{
    internal class ModelMapper
    {
        public ExcludedContentHandler
            ExcludedContentHandler { get; }

        ProjectBundleInfo
            ProjectBundleInfo => ExcludedContentHandler.Info;

        /// <summary>
        /// One map per entity type, as chosen by GetMapType. Maps are created on first insert only,
        /// so a type with nothing added has no map.
        /// </summary>
        readonly Dictionary<Type, EntityMap>
            ModelMap = new Dictionary<Type, EntityMap>();

        /// <summary>
        /// Keyed by content identifier rather than by medium, so two media with equal content get a
        /// single entry.
        /// </summary>
        readonly Dictionary<ContentIdentifier, ContentEntry>
            ContentEntries = new Dictionary<ContentIdentifier, ContentEntry>();

        readonly Dictionary<Entity, QueryTermEntry>
            QueryTermMap = new Dictionary<Entity, QueryTermEntry>();

        public ModelMapper( ExcludedContentHandler excludedContentHandler )
        {
            ExcludedContentHandler = excludedContentHandler;
        }

        /// <summary>
        /// Registers the content and a MediaEntry for the medium, then repeats this for each
        /// predecessor in turn, passing a null archive entry. An existing MediaEntry is kept. A
        /// plain ModelEntry added earlier through AddEntity is replaced by a MediaEntry.
        /// </summary>
        public void AddMediaEntry( Medium medium, SemanticArchiveContentEntry archiveEntry )
        {   var contentEntry = AddContentEntry( medium, archiveEntry );
            if ( GetModelEntry( medium ) is not MediaEntry )
            { AddModelEntry( new MediaEntry( medium, contentEntry ) );
            }
            if ( medium.PredecessorLink == null ) return;
            // Predecessor content that was not already registered gets a content entry with no
            // archive entry. Content registered earlier keeps its own archive entry.
            AddMediaEntry( medium.PredecessorLink.Source, null );
        }

        public void WithMediaEntriesSortedByIdDo( Action<MediaEntry> action )
        {   var map = GetEntityMap( typeof(Medium) );
            if ( map == null ) return;
            var sortedList = map.Map
                .Select( kv => new KeyValuePair<Medium,MediaEntry>( (Medium)kv.Key, (MediaEntry)kv.Value ) )
                .ToList();
            sortedList.Sort( ( entry1, entry2 ) => entry1.Value.SortId.CompareTo( entry2.Value.SortId ) );
            foreach ( var entry in sortedList )
            { action.Invoke( entry.Value );
            }
        }

        public ContentEntry GetExistingContentEntry( Medium medium )
        {   return GetExistingContentEntry( medium.CurrentContentHandle.GetContentIdentifier() );
        }

        public ContentEntry GetExistingContentEntry( ContentIdentifier contentIdentifier )
        {   ContentEntries.TryGetValue( contentIdentifier, out var entry );
            return entry;
        }

        /// <summary>
        /// Returns the entry already stored for this content if there is one, so the first caller's
        /// archive entry wins.
        /// </summary>
        ContentEntry AddContentEntry( Medium medium, SemanticArchiveContentEntry archiveEntry )
        {   var identifier = medium.CurrentContentHandle.GetContentIdentifier();
            var entry = GetExistingContentEntry( identifier );
            if ( entry != null ) return entry;
            entry = new ContentEntry( identifier, medium.MediaType, archiveEntry );
            ContentEntries[identifier] = entry;
            return entry;
        }

        public void AddContentEntry( Source source, SemanticArchiveContentEntry archiveEntry )
        {   AddMediaEntry( source.Medium, archiveEntry  );
        }

        public void AddContentEntry( TranscriptExtension transcriptExtension, SemanticArchiveContentEntry archiveEntry )
        {   AddMediaEntry( transcriptExtension.MultimediaMedium, archiveEntry  );
        }

        public void AddContentEntry( Comment comment, SemanticArchiveContentEntry archiveEntry )
        {   AddContentEntry( comment.Medium, archiveEntry  );
            AddEntity( comment );
        }

        public void AddCommentEntryFor( Entity entity )
        {   entity.WithRelevantCommentDo( comment =>
            {   AddEntity( comment );
            } );
        }

        /// <summary>
        /// Yields null if the medium was never added or is mapped to a plain ModelEntry.
        /// </summary>
        public MapEntry GetContentRelatedEntry( Source source )
        {   return GetModelEntry( source.Medium ) as MediaEntry;
        }

        public MapEntry GetContentRelatedEntry( TranscriptExtension transcriptExtension )
        {   return GetModelEntry( transcriptExtension.MultimediaMedium ) as MediaEntry;
        }

        public MapEntry GetContentRelatedEntry( Comment comment )
        {   return GetExistingContentEntry( comment.Medium );
        }

        public void WithContentEntriesDo( Action<ContentEntry> action )
        {   foreach ( var entry in ContentEntries.Values )
            { action.Invoke( entry );
            }
        }

        public void AddEntity( Entity entity )
        {   var entry = GetModelEntry( entity );
            if ( entry != null ) return;
            entry = new ModelEntry( entity );
            AddModelEntry( entry );
        }

        /// <summary>
        /// Overwrites any entry already stored for the same entity in its type map.
        /// </summary>
        void AddModelEntry( ModelEntry modelEntry )
        {   GetEntityMap( GetMapType( modelEntry.Entity ), createIfAbsent:true )!.Map[modelEntry.Entity] = modelEntry;
        }

        /// <summary>
        /// Without createIfAbsent, returns null for a type that has no map yet.
        /// </summary>
        EntityMap GetEntityMap( Type entityType, bool createIfAbsent = false  )
        {   if ( !ModelMap.TryGetValue( entityType, out var map)
                 && createIfAbsent )
            {   map = new EntityMap( ProjectBundleInfo, entityType );
                ModelMap[entityType] = map;
            }
            return map;
        }

        Dictionary<Entity,ModelEntry> GetEntityDictionary( Type entityType, bool createIfAbsent = false  )
        {   var map = GetEntityMap( entityType, createIfAbsent );
            return map?.Map;
        }

        public ModelEntry GetModelEntry( Entity entity )
        {   var map = GetEntityDictionary( GetMapType(entity) );
            if ( map == null ) return null;
            map.TryGetValue( entity, out var mapEntry );
            return mapEntry;
        }

        /// <summary>
        /// The entity must already be mapped. Otherwise GetModelEntry returns null and this call
        /// fails.
        /// </summary>
        public string GetReferenceIdTo( Entity entity )
        {   return GetModelEntry( entity ).GetReferenceIdAttributeValue();
        }

        /// <summary>
        /// Relation types are grouped under the runtime type of their category rather than their
        /// own type, so lookups for them search the category's map.
        /// </summary>
        Type GetMapType( Entity entity )
        {   if ( entity is RelationType relationType ) return relationType.Category.GetType();
            return entity.GetType();
        }

        public void WithQueryTermEntriesSortedByIdDo( Action<QueryTermEntry > action )
        {   var sortedList = new List<QueryTermEntry>( QueryTermMap.Values );
            // Sorts with string CompareTo on the ids, which are computed lazily and cached on
            // first access.
            sortedList.Sort( ( entry1, entry2 ) => entry1.Id.CompareTo( entry2.Id ) );
            foreach ( var entry in sortedList )
            { action.Invoke( entry );
            }
        }

        /// <summary>
        /// Returns the existing entry for an entity already added, so each entity has at most one
        /// query term.
        /// </summary>
        public QueryTermEntry AddQueryTermFor( Entity entity )
        {   if ( !QueryTermMap.TryGetValue( entity, out var entry ) )
            {   entry = new QueryTermEntry( entity );
                QueryTermMap[entity] = entry;
            }
            return entry;
        }

        public void AddEntities( IEnumerable<Entity> memoTypes )
        {   foreach ( var entity in memoTypes )
                AddEntity( entity );
        }

        public void WithModelEntriesSortedByIdDo( Type entityType, Action<ModelEntry> action )
        {   var map = GetEntityMap( entityType );
            if ( map == null ) return;
            var sortedList = new List<ModelEntry>( map.Map.Values );
            sortedList.Sort( ( entry1, entry2 ) => entry1.Id.CompareTo( entry2.Id ) );
            foreach ( var entry in sortedList )
            {   action.Invoke( entry );
            }
        }

        /// <summary>
        /// "D" gives 32 hex digits in hyphenated 8-4-4-4-12 groups, and the result is upper-cased,
        /// so a lower-case hex GUID yields the same text in capitals.
        /// </summary>
        public static string GetFormattedGuid( Guid guid )
        {   return guid.ToString( "D" ).NlsNeutral().ToUpper();
        }

#region nested types

        public class EntityMap
        {
            internal readonly Func<ModelEntry, string>
                IdFormatter;

            internal Dictionary<Entity,ModelEntry>
                Map = new Dictionary<Entity,ModelEntry>();

            public EntityMap( ProjectBundleInfo projectBundleInfo, Type entityType ) { }
        }

        public abstract class MapEntry
        {
            /// <summary>
            /// Cache behind Id. It stays null until Id is first read.
            /// </summary>
            internal string
                _Id;

            /// <summary>
            /// Computed on first read and then reused, so later changes to the values the reference
            /// id is built from do not alter it.
            /// </summary>
            [DebuggerBrowsable( DebuggerBrowsableState.Never )]
            public string Id
            {   get
                {   if ( _Id == null )
                        _Id = GetReferenceIdAttributeValue();
                    return _Id;
                }
            }

            public abstract string GetExplicitIdAttributeValue();
            public abstract string GetReferenceIdAttributeValue();

            public virtual bool HasExplicitIdAttributeValue =>  true;
        }

        /// <summary>
        /// These entries carry their own id, so their explicit id attribute is the same as Id.
        /// </summary>
        public abstract class MapEntryWithExplicitId : MapEntry
        {
            public override string GetExplicitIdAttributeValue() { return Id; }
        }

        /// <summary>
        /// These entries return null as their explicit id attribute.
        /// </summary>
        public abstract class MapEntryWithInheritedId: MapEntry
        {
            public override string GetExplicitIdAttributeValue() { return null; }
        }

        public class ContentEntry : MapEntryWithExplicitId
        {
            public MediaContentType
                MediaType { get; }

            public SemanticArchiveContentEntry
                ArchiveEntry { get; }

            public ContentIdentifier
                ContentIdentifier { get; }

            public long
                ContentSize { get; }

            public string
                ContentHash { get; }

            public override string
                GetReferenceIdAttributeValue() { return GetReferenceIdAttributeValue( ContentHash, ContentSize ); }

            /// <summary>
            /// Builds the id from the upper-cased hash and the size, for example hash "ab12" and
            /// size 4096 give "cnt_AB12_4096". Equal content therefore gets the same id.
            /// </summary>
            public static string GetReferenceIdAttributeValue( string contentHash, long contentSize )
            {   return "cnt_{0}_{1}".NlsNeutral().Fmt( contentHash.ToUpper(), contentSize );
            }

            /// <summary>
            /// Size and hash are read once from the identifier, and the hash is upper-cased at this
            /// point.
            /// </summary>
            public ContentEntry( ContentIdentifier contentIdentifier, MediaContentType mediaType, SemanticArchiveContentEntry archiveEntry )
            {   MediaType = mediaType;
                ArchiveEntry = archiveEntry;
                ContentIdentifier = contentIdentifier;
                ContentSize = ContentIdentifier.Size;
                ContentHash = ContentIdentifier.GetHashString().ToUpper();
            }
        }

        public class QueryTermEntry : MapEntryWithExplicitId
        {
            public Entity Entity { get; }

            /// <summary>
            /// Prefixes the formatted GUID of the entity with "qt_", so a query term id never
            /// equals the plain GUID id of the entity's own ModelEntry.
            /// </summary>
            public override string GetReferenceIdAttributeValue()
            {   return "qt_{0}".NlsNeutral().Fmt( GetFormattedGuid( Entity.Id ) );
            }

            public QueryTermEntry( Entity entity )
            {   Entity = entity;
            }
        }

        public class ModelEntry : MapEntryWithInheritedId
        {
            public readonly Entity
                Entity;

            /// <summary>
            /// The reference id is the upper-cased GUID of the entity.
            /// </summary>
            public override string
                GetReferenceIdAttributeValue() { return GetFormattedGuid( Entity.Id ); }

            public ModelEntry( Entity entity)
            {   Entity = entity;
            }
        }

        public class MediaEntry : ModelEntry
        {
            public readonly ContentEntry
                ContentEntry;

            public Medium
                Medium=> Entity as Medium;

            public SemanticArchiveContentEntry
                ArchiveEntry => ContentEntry?.ArchiveEntry;

            /// <summary>
            /// Sorts by the content id when content is attached, and falls back to the entity's own
            /// GUID id otherwise. As a result, media with content and media without it are sorted
            /// together in one string ordering.
            /// </summary>
            public string
                SortId => ContentEntry?.Id ?? Id;

            public MediaEntry( Medium medium, ContentEntry contentEntry ) : base( medium )
            {   ContentEntry = contentEntry;
            }
        }

#endregion
    }
}
