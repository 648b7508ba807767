using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop {
    /// <summary>
    /// Drop service for NetworkViewGroup targets. Execute runs the service of this type through the
    /// session and returns a nullable DragDropEffects.
    /// </summary>
    public abstract class NetworkViewGroupDragDropService : DragDropService<NetworkViewGroup> {
        protected NetworkViewGroupDragDropService(ProjectUiSession session) : base(session) {
        } // NetworkViewGroupDragDropService
        public static ServiceResult<NetworkViewGroupDragDropService, DragDropEffects?> Execute(ProjectSession session, DragDropService<NetworkViewGroup>.Parameters parameters) {
            Contract.RequiresNotNull(session, "session");
            return session.ExecuteService<NetworkViewGroupDragDropService, DragDropService<NetworkViewGroup>.Parameters, DragDropEffects?>(parameters);

        }
    } // NetworkViewGroupDragDropService
} // RENVETIX.ATLASti.UI.Services.DragDrop
