/*
 * Gives an undo command the sets of library objects to be added to and removed from the database.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
    internal interface IObjectCacheUndoCommand
    {
        void RegisterObjects(ISet<ProjectLibraryObject> toBeAddedToDatabase, ISet<ProjectLibraryObject> toBeRemovedFromDatabase);
    }
}
