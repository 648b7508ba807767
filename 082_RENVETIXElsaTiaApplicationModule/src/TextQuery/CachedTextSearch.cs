/*
 * Holds one text search's state for an entity: the search term, its hits, and a settable current
 * hit index, which nothing here checks against the number of hits.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.TextQuery;

internal class CachedTextSearch
{
    internal string SearchTerm { get; set; }

    internal int HitIndex { get; set; }

    internal Entity Entity { get; }

    internal List<HtmlHit> Hits { get; }

    public CachedTextSearch(int index, Entity entity, List<HtmlHit> hits)
    {
        HitIndex = index;
        Entity = entity;
        Hits = hits;
    }
}
