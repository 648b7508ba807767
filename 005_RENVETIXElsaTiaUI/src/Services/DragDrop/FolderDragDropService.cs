using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System.Windows;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop {
    /// <summary>
    /// Drop service for Folder targets. Execute runs the service of this type through the session,
    /// and the result holds a nullable DragDropEffects.
    /// </summary>
    public abstract class FolderDragDropService : DragDropService<Folder> {
        protected FolderDragDropService(ProjectUiSession session) : base(session) {
        } // FolderDragDropService
        public static ServiceResult<FolderDragDropService, DragDropEffects?> Execute(ProjectSession session, DragDropService<Folder>.Parameters parameters) {
            Contract.RequiresNotNull(session, "session");
            return session.ExecuteService<FolderDragDropService, DragDropService<Folder>.Parameters, DragDropEffects?>(parameters);

        }
    } // FolderDragDropService
} // RENVETIX.ATLASti.UI.Services.DragDrop
