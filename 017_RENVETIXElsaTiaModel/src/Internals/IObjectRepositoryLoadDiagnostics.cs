/*
 * Receives progress callbacks while an object repository loads. These cover the start with all
 * caches and relation definitions, opening the database, each cache's objects, each one-to-many
 * and many-to-many relation, each cache's cached collections, and completion.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Definitions;

namespace RENVETIX.ElsaTia.Model.Internals
{
    internal interface IObjectRepositoryLoadDiagnostics
    {
        void Start(
            ICollection<ObjectCache> objectCaches,
            IReadOnlyCollection<IOneToManyRelationDefinition> oneToManyCollections,
            IReadOnlyCollection<IManyToManyRelationDefinition> manyToManyCollections);
        void OpeningDatabase();
        void LoadingObjects(ObjectCache cache);
        void LoadingRelation(IOneToManyRelationDefinition relation);
        void LoadingRelation(IManyToManyRelationDefinition relation);
        void LoadingCachedCollections(ObjectCache cache);
        void Completed();
    }
}
