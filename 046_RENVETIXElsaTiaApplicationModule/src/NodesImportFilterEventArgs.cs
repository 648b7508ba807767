using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    /// <summary>
    /// Event arguments class for the <see cref="NodesImportFilterEventArgs"/> event.
    /// </summary>
    /// <remarks>
    /// The sender of the event is the <see cref="ViewModels.NetworkViewEditorVM"/> instance.
    /// The instance has a property called ImportFilter where a custom event handler can be set.
    /// </remarks>
    /// <example>
    /// Sample implementation of a filter event handler that excludes entities that are not marked:
    /// <example>
    /// void FilterNetworkEntities(object sender, NodesImportFilterEventArgs e)
    ///{
    ///    if (e.Candidates == null)
    ///        return;
    ///
    ///    e.FinalEntities = new HashSet<Entity>();
    ///    foreach (var entity in e.Candidates)
    ///    {
    ///        if (!entity.IsMarked)
    ///            continue;
    ///
    ///        e.FinalEntities.Add(entity);
    ///    }
    /// }
    /// </example>
    /// </example>
    
    internal class NodesImportFilterEventArgs : EventArgs
    {
        /// <summary>
        /// The collection of entities that should be imported into the network.
        /// </summary>
        internal HashSet<Entity> Candidates { get; }

        /// <summary>
        /// The final collection of entities that should be imported into the network..
        /// </summary>
        internal HashSet<Entity> FinalEntities { get; set; }

        
        /// <summary>
        /// Initializes a new instance of the <see cref="NodesImportFilterEventArgs"/> class.
        /// </summary>
        /// <param name="candidates">The collection of entities that should be imported into the network.</param>
        internal NodesImportFilterEventArgs(HashSet<Entity> candidates)
        {
            // The set is stored as given, with no copy and no null check, so a handler that edits
            // Candidates changes the caller's set. FinalEntities stays null until a handler
            // assigns it.
            Candidates = candidates;
        }
    }
}
