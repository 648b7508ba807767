/*
 * Visits project library objects as primary or secondary items, each passed together with the
 * object that references it.
 */
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Visiting
{
    public interface IProjectVisitor
    {
        void VisitPrimary(ProjectLibraryObject item, ProjectLibraryObject referencingObject);

        void VisitSecondary(ProjectLibraryObject item, ProjectLibraryObject referencingObject);
    }
}
