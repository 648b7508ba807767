using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Visiting
{
    /// <summary>
    /// The objects reached by a traversal of a project: those reached over primary (owning)
    /// relations and those reached over secondary (referencing) relations. An object can be in
    /// both sets.
    /// </summary>
    public class ProjectVisitResult
    {
        public IReadOnlySet<ProjectLibraryObject> VisitedPrimaryObjects { get; }

        public IReadOnlySet<ProjectLibraryObject> VisitedSecondaryObjects { get; }

        internal ProjectVisitResult(IReadOnlySet<ProjectLibraryObject> visitedPrimaryObjects, IReadOnlySet<ProjectLibraryObject> visitedSecondaryObjects)
        {
            VisitedPrimaryObjects = visitedPrimaryObjects;
            VisitedSecondaryObjects = visitedSecondaryObjects;
        }
    }
}
