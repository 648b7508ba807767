/*
 * Statistics for one object cache: object and load counts, milliseconds spent loading objects,
 * collections, junctions and cached collections, its object type, and its items.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
    public interface IObjectCacheDiagnostics
    {
        int ObjectCount { get; }
        int LoadObjectCount { get; }
        long LoadTimeMilliseconds { get; }
        long LoadCollectionsMilliseconds { get; }
        long LoadJunctionsMilliseconds { get; }
        long LoadCachedCollectionsMilliseconds { get; }
        Type ObjectType { get; }
        IEnumerable<ProjectLibraryObject> GetItems();
    }
}
