using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop {
    /// <summary>
    /// Drop service for NetworkView targets. Execute runs the service of this type through the
    /// session and returns a nullable DragDropEffects.
    /// </summary>
    public abstract class NetworkViewDragDropService : DragDropService<NetworkView> {
        protected NetworkViewDragDropService(ProjectUiSession session) : base(session) {
        } // NetworkViewDragDropService
        public static ServiceResult<NetworkViewDragDropService, DragDropEffects?> Execute(ProjectSession session, DragDropService<NetworkView>.Parameters parameters) {
            Contract.RequiresNotNull(session, "session");
            return session.ExecuteService<NetworkViewDragDropService, DragDropService<NetworkView>.Parameters, DragDropEffects?>(parameters);

        }
    } // NetworkViewDragDropService
} // RENVETIX.ATLASti.UI.Services.DragDrop
