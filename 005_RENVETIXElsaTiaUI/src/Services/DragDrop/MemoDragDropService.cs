using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop {
    /// <summary>
    /// Drop service for Memo targets. Execute runs the service of this type through the session and
    /// returns a nullable DragDropEffects.
    /// </summary>
    public abstract class MemoDragDropService : DragDropService<Memo> {
        protected MemoDragDropService(ProjectUiSession session) : base(session) {
        } // MemoDragDropService
        public static ServiceResult<MemoDragDropService, DragDropEffects?> Execute(ProjectSession session, DragDropService<Memo>.Parameters parameters) {
            Contract.RequiresNotNull(session, "session");
            return session.ExecuteService<MemoDragDropService, DragDropService<Memo>.Parameters, DragDropEffects?>(parameters);

        }
    } // MemoDragDropService
} // RENVETIX.ATLASti.UI.Services.DragDrop
