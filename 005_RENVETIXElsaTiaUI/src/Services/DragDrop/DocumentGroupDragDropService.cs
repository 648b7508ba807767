/*
 * Declares the abstract drag-and-drop service for drops onto a DocumentGroup, and the static entry
 * point through which callers run it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop {
    public abstract class DocumentGroupDragDropService : DragDropService<DocumentGroup> {
        protected DocumentGroupDragDropService(ProjectUiSession session) : base(session) {
        } // DocumentGroupDragDropService
        /// <summary>
        /// Fails on a null session, then hands the parameters to the session's ExecuteService keyed
        /// by this abstract type and returns that call's result, whose value is a nullable
        /// DragDropEffects.
        /// </summary>
        public static ServiceResult<DocumentGroupDragDropService, DragDropEffects?> Execute(ProjectSession session, DragDropService<DocumentGroup>.Parameters parameters) {
            Contract.RequiresNotNull(session, "session");
            return session.ExecuteService<DocumentGroupDragDropService, DragDropService<DocumentGroup>.Parameters, DragDropEffects?>(parameters);

        }
    } // DocumentGroupDragDropService
} // RENVETIX.ATLASti.UI.Services.DragDrop
