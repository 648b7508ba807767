/*
 * Undo group for a project library that, while an undo runs, can tell whether an object is to be
 * added to or removed from the database. PrepareUndo asks every undo command implementing
 * IObjectCacheUndoCommand to register its objects into two sets, and CleanupUndo discards them.
 * The interface queries are valid only between these two calls and throw otherwise.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;

namespace RENVETIX.ElsaTia.Model.Core
{
    public class ProjectLibraryUndoGroup : CoreFramework.Transactions.UndoGroup, IProjectLibraryUndoGroup
    {
        public  ProjectLibrary  ProjectLibrary { get; }

        private HashSet<ProjectLibraryObject>? ToBeAddedToDatabase;
        private HashSet<ProjectLibraryObject>? ToBeRemovedFromDatabase;

        public ProjectLibraryUndoGroup(ProjectLibrary projectLibrary): base(projectLibrary)
        {
            Contract.RequiresNotNull(projectLibrary, nameof(projectLibrary));

            ProjectLibrary = projectLibrary;
        }

        public override void PrepareUndo()
        {
            base.PrepareUndo();

            // The sets compare by identity through IdentityComparer, so distinct instances stay
            // apart even if they compare equal.
            var toBeAddedToDatabase = new HashSet<ProjectLibraryObject>(IdentityComparer<ProjectLibraryObject>.Default);
            var toBeRemovedFromDatabase = new HashSet<ProjectLibraryObject>(IdentityComparer<ProjectLibraryObject>.Default);

            foreach(var ucmd in UndoCommands)
                if(ucmd is IObjectCacheUndoCommand cacheUndoCommand)
                    cacheUndoCommand.RegisterObjects(toBeAddedToDatabase, toBeRemovedFromDatabase);

            // Assigned only after every command has registered, so the queries never see a partly
            // filled set.
            ToBeAddedToDatabase = toBeAddedToDatabase;
            ToBeRemovedFromDatabase = toBeRemovedFromDatabase;
        }

        public override void CleanupUndo()
        {
            // Base cleanup runs first; clearing the sets afterwards makes any later query throw.
            base.CleanupUndo();

            ToBeAddedToDatabase = null;
            ToBeRemovedFromDatabase = null;
        }

        bool IProjectLibraryUndoGroup.IsObjectToBeDeletedFromDatabase(object obj)
        {
            if(ToBeRemovedFromDatabase == null)
                throw new InvalidOperationException("Cannot use IProjectLibraryUndoGroup interface unless inside a call to UndoGroup.Undo() method");

            // Anything that is not a ProjectLibraryObject is reported as not being removed.
            return obj is ProjectLibraryObject pmObj && ToBeRemovedFromDatabase.Contains(pmObj);
        }

        bool IProjectLibraryUndoGroup.IsObjectToBeAddedToDatabase(object obj)
        {
            if(ToBeAddedToDatabase == null)
                throw new InvalidOperationException("Cannot use IProjectLibraryUndoGroup interface unless inside a call to UndoGroup.Undo() method");

            return obj is ProjectLibraryObject pmObj && ToBeAddedToDatabase.Contains(pmObj);
        }
    }
}
