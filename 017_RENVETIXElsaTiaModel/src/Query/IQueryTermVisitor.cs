/*
 * Visitor over query terms: one generic overload for each term kind over project library objects,
 * plus a non-generic overload for object references.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Query
{
    public interface IQueryTermVisitor
    {
        void Visit<T>(AtomicTerm<T> term) where T : ProjectLibraryObject;
        void Visit<T>(EmptyTerm<T> term) where T : ProjectLibraryObject;
        void Visit<T>(Term<T> term) where T : ProjectLibraryObject;
        void Visit<T>(OperatorBase<T> @operator) where T : ProjectLibraryObject;
        void Visit(ProjectLibraryObjectReference reference);
    }
}
