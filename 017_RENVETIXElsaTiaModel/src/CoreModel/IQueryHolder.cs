/*
 * Holds a query over library objects of type T: packed form, a term tree to get or set, a HasQuery
 * test, and evaluation to matching objects.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    public interface IQueryHolder<T>
        where T : ProjectLibraryObject
    {
        PackedTerm PackedTerm { get; }
        TermComponent<T> GetTerm();
        void SetTerm(TermComponent<T> term);
        bool HasQuery();
        IEnumerable<T> EvaluateQuery();
    }
}
