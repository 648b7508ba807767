/*
 * Declares the abstract drag-and-drop service for drops onto a Document, and the static entry
 * point through which callers run it.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.Services.DragDrop {
    public abstract class DocumentDragDropService : DragDropService<Document> {
        protected DocumentDragDropService(ProjectUiSession session) : base(session) {
        } // DocumentDragDropService
        /// <summary>
        /// Fails on a null session; otherwise the session's ExecuteService gets the parameters,
        /// with DocumentDragDropService as the service type, and its result is returned as is, with
        /// the effect typed as a nullable DragDropEffects.
        /// </summary>
        public static ServiceResult<DocumentDragDropService, DragDropEffects?> Execute(ProjectSession session, DragDropService<Document>.Parameters parameters) {
            Contract.RequiresNotNull(session, "session");
            return session.ExecuteService<DocumentDragDropService, DragDropService<Document>.Parameters, DragDropEffects?>(parameters);

        }
    } // DocumentDragDropService
} // RENVETIX.ATLASti.UI.Services.DragDrop
