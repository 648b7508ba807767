/*
 * Declares the abstract drag-and-drop service whose target is typed as plain object, and the
 * static entry point that runs whichever implementation the session supplies for it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop {
    public abstract class ApplicationDragDropService : DragDropService<object> {
        protected ApplicationDragDropService(ProjectUiSession session) : base(session) {
        } // ApplicationDragDropService
        /// <summary>
        /// Fails on a null session, then passes the parameters to the session's generic
        /// ExecuteService with this abstract class as the service type and a nullable
        /// DragDropEffects as the result.
        /// </summary>
        public static ServiceResult<ApplicationDragDropService, DragDropEffects?> Execute(ProjectSession session, DragDropService<object>.Parameters parameters) {
            Contract.RequiresNotNull(session, "session");
            return session.ExecuteService<ApplicationDragDropService, DragDropService<object>.Parameters, DragDropEffects?>(parameters);

        }
    } // ApplicationDragDropService
} // RENVETIX.ATLASti.UI.Services.DragDrop
