using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Visiting
{
    /// <summary>
    /// Traverses a project. Starting at the project, every object reached over a primary
    /// (owning) relation is visited once and then asked for its children through
    /// <see cref="ProjectLibraryObject.AcceptPrimary"/> and, unless only primary relations are
    /// followed, <see cref="ProjectLibraryObject.AcceptSecondary"/>. Objects reached over a
    /// secondary (referencing) relation are visited once and recorded, but not expanded: they
    /// belong to the part of the project that owns them.
    /// </summary>
    internal sealed class ProjectVisitorHelper
    {
        private readonly IProjectVisitor Visitor;
        private readonly bool PrimaryRelationsOnly;

        private readonly HashSet<ProjectLibraryObject> VisitedPrimary = new HashSet<ProjectLibraryObject>(ReferenceEqualityComparer.Instance);
        private readonly HashSet<ProjectLibraryObject> VisitedSecondary = new HashSet<ProjectLibraryObject>(ReferenceEqualityComparer.Instance);

        /// <summary>
        /// Primary-visited objects whose children have not been asked for yet. An explicit stack
        /// keeps deep ownership chains from exhausting the call stack.
        /// </summary>
        private readonly Stack<ProjectLibraryObject> Pending = new Stack<ProjectLibraryObject>();

        private ProjectVisitorHelper(IProjectVisitor visitor, bool primaryRelationsOnly)
        {
            Visitor = visitor;
            PrimaryRelationsOnly = primaryRelationsOnly;
        }

        public static ProjectVisitResult Accept(Project project, IProjectVisitor visitor, bool primaryRelationsOnly)
        {
            Contract.RequiresNotNull(project, nameof(project));
            Contract.RequiresNotNull(visitor, nameof(visitor));

            var helper = new ProjectVisitorHelper(visitor, primaryRelationsOnly);
            helper.Run(project);
            return new ProjectVisitResult(helper.VisitedPrimary, helper.VisitedSecondary);
        }

        /// <summary>
        /// Both kinds of visit are reported to the same action (item, referencing object).
        /// </summary>
        public static ProjectVisitResult Accept(Project project, Action<ProjectLibraryObject, ProjectLibraryObject> visitor, bool primaryRelationsOnly)
        {
            Contract.RequiresNotNull(visitor, nameof(visitor));

            return Accept(project, new ActionVisitor(visitor), primaryRelationsOnly);
        }

        /// <summary>
        /// Called by objects for their primary (owned) children; null children are ignored.
        /// </summary>
        public void VisitPrimary(ProjectLibraryObject item, ProjectLibraryObject referencingObject)
        {
            if (item == null || !VisitedPrimary.Add(item))
                return;

            Visitor.VisitPrimary(item, referencingObject);
            Pending.Push(item);
        }

        /// <summary>
        /// Called by objects for the objects they reference; null references are ignored.
        /// </summary>
        public void VisitSecondary(ProjectLibraryObject item, ProjectLibraryObject referencingObject)
        {
            if (item == null || PrimaryRelationsOnly || !VisitedSecondary.Add(item))
                return;

            Visitor.VisitSecondary(item, referencingObject);
        }

        private void Run(Project project)
        {
            VisitPrimary(project, null);

            while (Pending.Count > 0)
            {
                var item = Pending.Pop();
                item.AcceptPrimary(this);
                if (!PrimaryRelationsOnly)
                    item.AcceptSecondary(this);
            }
        }

        private sealed class ActionVisitor : IProjectVisitor
        {
            private readonly Action<ProjectLibraryObject, ProjectLibraryObject> Action;

            public ActionVisitor(Action<ProjectLibraryObject, ProjectLibraryObject> action)
            {
                Action = action;
            }

            public void VisitPrimary(ProjectLibraryObject item, ProjectLibraryObject referencingObject) => Action(item, referencingObject);

            public void VisitSecondary(ProjectLibraryObject item, ProjectLibraryObject referencingObject) => Action(item, referencingObject);
        }
    }
}
