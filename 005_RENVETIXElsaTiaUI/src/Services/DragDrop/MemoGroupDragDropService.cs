using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop {
    /// <summary>
    /// Drop service for MemoGroup targets. Execute runs the service of this type through the
    /// session and returns a nullable DragDropEffects.
    /// </summary>
    public abstract class MemoGroupDragDropService : DragDropService<MemoGroup> {
        protected MemoGroupDragDropService(ProjectUiSession session) : base(session) {
        } // MemoGroupDragDropService
        public static ServiceResult<MemoGroupDragDropService, DragDropEffects?> Execute(ProjectSession session, DragDropService<MemoGroup>.Parameters parameters) {
            Contract.RequiresNotNull(session, "session");
            return session.ExecuteService<MemoGroupDragDropService, DragDropService<MemoGroup>.Parameters, DragDropEffects?>(parameters);

        }
    } // MemoGroupDragDropService
} // RENVETIX.ATLASti.UI.Services.DragDrop
