/*
 * Keeps one manager per project UI session that tracks the document viewer hosts and the
 * association editor shown in the main window's primary content area, and hands out association
 * handlers shared per location table. The static entry points store the manager in the session's
 * custom properties and fetch it back, so ProjectUiSessionReady must run before GetManager or
 * GetCurrentEditor return anything. Content events add and remove hosts from OpenedHosts and set
 * or clear CurrentEditor. RequestAssociationHandler and ExchangeAssociationHandlerOn move a host
 * between handlers and add or remove handlers in the dictionary. ShowRow sends each row entry's
 * location to the open host showing that entry's document.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Association;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AssociatedDocuments
{
    public class AssociatedDocumentViewerManager
    {
        /// <summary>
        /// A private object instance is used as the dictionary key, so only this class can read or
        /// overwrite its entry in the session's custom properties.
        /// </summary>
        private static readonly object PropertyKey = new object();

        public static void ProjectUiSessionReady(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, "session");
            // The constructor subscribes to the window and project events, so the manager starts
            // tracking content as soon as it is created.
            AssociatedDocumentViewerManager manager = new AssociatedDocumentViewerManager(session);
            // A second call for the same session replaces the stored manager with a new one.
            session.CustomProperties[PropertyKey] = manager;
        }

        public static AssociatedDocumentViewerManager GetManager(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, "session");
            if (!session.CustomProperties.ContainsKey(PropertyKey))
            {
                // Returns null when ProjectUiSessionReady has not run for this session yet.
                return null;
            }
            return (AssociatedDocumentViewerManager)session.CustomProperties[PropertyKey];
        }

        public static DocumentAssociationsEditor GetCurrentEditor(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, "session");

            var manager = GetManager(session);
            if (manager == null)
            {
                // Null means either no manager exists for the session or no association editor is
                // open.
                return null;
            }

            return manager.CurrentEditor;
        }

        private LocationTable CurrentTable = null;
        /// <summary>
        /// Holds a single editor: adding another editor overwrites it, and closing any editor
        /// clears it.
        /// </summary>
        private DocumentAssociationsEditor CurrentEditor = null;
        /// <summary>
        /// Maps each location table to the handler its viewer hosts share; a handler enters the map
        /// in ExchangeAssociationHandlerOn and leaves when its last host unregisters.
        /// </summary>
        private readonly Dictionary<LocationTable, DocumentAssociationHandler> AssociationHandlers = new Dictionary<LocationTable, DocumentAssociationHandler>();
        private readonly List<DocumentViewerHost> OpenedHosts = new List<DocumentViewerHost>();

        private AssociatedDocumentViewerManager(ProjectUiSession session)
        {
            session.MainWindow.PrimaryContent.ItemAdded += PrimaryContent_ItemAdded;
            session.MainWindow.PrimaryContent.ItemClosed += PrimaryContent_ItemClosed;
            session.MainWindow.PrimaryContent.ItemActivated += PrimaryContent_ItemActivated;
            session.MainWindow.PrimaryContent.ItemDeactivated += PrimaryContent_ItemDeactivated;

            // Changes to the project's location tables are queued onto the session dispatcher with
            // InvokeAsync, so the handler below runs on the dispatcher thread and not on the
            // thread that raised the event.
            session.Project.LocationTables.PropertyChanged += (s, e) => session.Dispatcher.InvokeAsync(() => ProjectsAssociations_PropertyChanged(s, e));
        }

        private void ProjectsAssociations_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Tells every open viewer host that the project's associations changed.
            foreach (var viewer in OpenedHosts)
            {
                viewer.DocumentBusinessLogic.OnDocumentAssociationsForProjectChanged();
            }
        }

        private void PrimaryContent_ItemDeactivated(object sender, PrimaryItemEventArgs e)
        {
            DocumentViewerHost viewer = e.Item.Content as DocumentViewerHost;
            if (viewer == null)
            {
                return;
            }

            Deactivated(viewer);
        }

        private void PrimaryContent_ItemActivated(object sender, PrimaryItemEventArgs e)
        {
            DocumentViewerHost viewer = e.Item.Content as DocumentViewerHost;
            if (viewer == null)
            {
                return;
            }

            Activated(viewer);
        }

        private void PrimaryContent_ItemClosed(object sender, PrimaryItemCloseEventArgs e)
        {
            DocumentViewerHost viewer = e.Item.Content as DocumentViewerHost;
            if (viewer == null)
            {
                // try DocumentAssociationsEditor
                DocumentAssociationsEditor editor = e.Item.Content as DocumentAssociationsEditor;
                if (editor != null)
                {
                    Closed(editor);
                }
            }
            else
            {
                // The property handler is detached before the host leaves the list, so a closed
                // host no longer triggers DocumentChanged.
                viewer.PropertyChanged -= HostPropertyChanged;
                Closed(viewer);
            }
        }

        private void PrimaryContent_ItemAdded(object sender, PrimaryItemEventArgs e)
        {
            DocumentViewerHost viewer = e.Item.Content as DocumentViewerHost;
            if (viewer == null)
            {
                // try DocumentAssociationsEditor
                DocumentAssociationsEditor editor = e.Item.Content as DocumentAssociationsEditor;
                if (editor != null)
                {
                    Added(editor);
                }
            }
            else
            {
                // The handler is attached before the host is recorded, and DocumentChanged runs
                // once at once for the document the host already shows.
                viewer.PropertyChanged += HostPropertyChanged;
                Added(viewer);
                DocumentChanged(viewer);
            }
        }

        private void HostPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of the "Document" property is passed on; other property notifications
            // are ignored.
            if (e.PropertyName != "Document")
            {
                return;
            }
            DocumentChanged((DocumentViewerHost)sender);
        }

        private void Added(DocumentViewerHost host)
        {
            OpenedHosts.Add(host);
        }

        private void Added(DocumentAssociationsEditor editor)
        {
            CurrentEditor = editor;
        }

        private void Closed(DocumentViewerHost host)
        {
            OpenedHosts.Remove(host);
        }

        private void Closed(DocumentAssociationsEditor editor)
        {
            CurrentEditor = null;
        }

        private void Activated(DocumentViewerHost host)
        {
        }

        private void Deactivated(DocumentViewerHost host)
        {
        }

        private void DocumentChanged(DocumentViewerHost host)
        {
        }

        public DocumentAssociationHandler RequestAssociationHandler(LocationTable association, DocumentViewerHost requestingHost)
        {
            Contract.RequiresNotNull(requestingHost, "requestingHost");

            // A null table detaches the host from its current handler and leaves it with none.
            if (association == null)
            {
                ExchangeAssociationHandlerOn(requestingHost, null);
                return null;
            }

            DocumentAssociationHandler desiredAssociationHandler = null;
            // A table with no registered handler gets a new one, which is not put into the map
            // here but only when the callback below runs.
            if (!AssociationHandlers.TryGetValue(association, out desiredAssociationHandler))
            {
                desiredAssociationHandler = new DocumentAssociationHandler(association);
            }

            // The callback passed to RegisterViewerHost moves the host to this handler and
            // registers the handler in the map; if registration is refused, the caller gets null.
            if (!desiredAssociationHandler.RegisterViewerHost(requestingHost, () => ExchangeAssociationHandlerOn(requestingHost, desiredAssociationHandler)))
            {
                return null;
            }

            return desiredAssociationHandler;
        }

        private void ExchangeAssociationHandlerOn(DocumentViewerHost viewer, DocumentAssociationHandler desiredAssociationHandler)
        {
            // The host leaves its old handler first. If that handler has no hosts left, it is
            // dropped from the map. If old and new handler are the same, it may be dropped and
            // then added again by the next step.
            var currentAssociationHandler = viewer.DocumentBusinessLogic.ActiveAssociationHandler;
            if (currentAssociationHandler != null)
            {
                currentAssociationHandler.UnregisterViewerHost(viewer);
                if (currentAssociationHandler.IsUnused)
                {
                    UnregisterAssociationHandler(currentAssociationHandler);
                }
            }

            if (desiredAssociationHandler != null)
            {
                RegisterAssociationHandler(desiredAssociationHandler);
            }

            viewer.DocumentBusinessLogic.ActiveAssociationHandler = desiredAssociationHandler;
        }

        private void RegisterAssociationHandler(DocumentAssociationHandler associationHandler)
        {
            // The indexer overwrites any handler already stored for the same table, so each table
            // keeps one entry.
            AssociationHandlers[associationHandler.Association] = associationHandler;
        }

        private void UnregisterAssociationHandler(DocumentAssociationHandler associationHandler)
        {
            AssociationHandlers.Remove(associationHandler.Association);
        }

        public void ActiveTable(LocationTable table)
        {
            CurrentTable = table;
        }

        public void ShowRow(LocationTableRow row)
        {
            foreach (var entry in row.Entries)
            {
                // Matches the first open host whose Document equals the entry's document; entries
                // whose document is not open are skipped. For a row with entries for documents A
                // and B where only A is open, only A's host is asked to show its location.
                var host = OpenedHosts.FirstOrDefault(h => h.Document == entry.Document);
                if (host == null)
                {
                    continue;
                }
                host.ShowLocation(entry.Location);
            }
        }
    }
}
