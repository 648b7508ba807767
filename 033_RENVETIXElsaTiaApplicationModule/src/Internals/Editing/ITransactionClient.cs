/*
 * Describes the object that transaction resources enlist under and key their enlistment by; it
 * gives the barrier code its viewer, the viewer's commands, its host and its project session.
 */
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.UI.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing
{
    internal interface ITransactionClient : IProjectLibraryRelatedObject
    {
        #region Properties
        TextDocumentViewer3.CommandsImplementation Commands { get; }
        DocumentViewerHost DocumentViewerHost { get; }
        TextDocumentViewer3 Viewer { get; }
        Model.Core.ProjectSession Session { get; }
        #endregion
    }
}
