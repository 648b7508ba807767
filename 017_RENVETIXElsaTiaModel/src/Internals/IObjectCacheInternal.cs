/*
 * Adds the loading steps to an object cache: the items to load, and filling one-to-many
 * collections and many-to-many junctions from relation definitions.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
    internal interface IObjectCacheInternal<out TObject> : IObjectCache<TObject>
        where TObject : ProjectLibraryObject
    {
        IEnumerable<TObject> GetItemsForLoad();
        void LoadCollections(IOneToManyRelationDefinition relation);
        void LoadJunctions(IManyToManyRelationDefinition relation);
    }
}
