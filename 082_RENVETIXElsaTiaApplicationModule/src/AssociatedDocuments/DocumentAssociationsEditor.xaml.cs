/*
 * Hosts a floating editor that shows one location table's document associations through a
 * LocationTableViewModel and lets the user switch tables, jump to rows and open the table's
 * documents. OpenFloating either reuses the session's current editor or creates and docks a new
 * one, and both paths go through InitializeFor. InitializeFor first activates the table on the
 * session's AssociatedDocumentViewerManager and then replaces the view model. The view model calls
 * back through the IDocumentAssociationsEditorViewModelInteractionService methods to show rows and
 * to queue work on the session dispatcher. Choosing another table runs SelectTableDialog and
 * re-initializes the editor with the table it returns.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AssociatedDocuments
{
    public partial class DocumentAssociationsEditor : PrimaryContentUserControl, IDocumentAssociationsEditorViewModelInteractionService
    {
        public static RoutedUICommand UseTableCommand = new RoutedUICommand();
        public static RoutedUICommand NewTableCommand = new RoutedUICommand();
        public static RoutedUICommand SynchronizeToggleCommand = new RoutedUICommand();

        public static readonly DependencyProperty LocationTableViewModelProperty =
            DependencyProperty.Register("LocationTableViewModel", typeof(LocationTableViewModel), typeof(DocumentAssociationsEditor), new PropertyMetadata(null));

        public LocationTableViewModel LocationTableViewModel
        {
            get { return (LocationTableViewModel)GetValue(LocationTableViewModelProperty); }
            set { SetValue(LocationTableViewModelProperty, value); }
        }

        public DocumentAssociationsEditor(ProjectUiSession projectSession, LocationTable desiredLocationTable = null) :
            base(projectSession)
        {
            // DataContext is set to the control itself before InitializeComponent, so XAML
            // bindings resolve against LocationTableViewModel on this instance.
            DataContext = this;
            InitializeComponent();
            InitializeFor(desiredLocationTable);
        }


        private void InitializeFor(LocationTable desiredLocationTable)
        {
            // Activation runs on every call, even for a null table; when the session has no
            // manager the call is skipped by the null-conditional.
            ActivateTable(desiredLocationTable);
            // Each call builds a fresh view model and replaces the dependency property value, so
            // the view rebinds and the previous table's view model is dropped.
            LocationTableViewModel = new LocationTableViewModel(desiredLocationTable, this);
        }

        private void ExecuteUseTable()
        {
            var dialog = new SelectTableDialog(Session);
            var atlasDialog = UI.Controls.AtlasDialog.ContentDefinedDialog(dialog, UiStrings.DocumentAssociationsEditor__Select_Table.UiString());
            // The embedded dialog closes itself; its result closes the window that hosts it.
            dialog.DialogClosed += (s, e) => atlasDialog.DialogResult = dialog.DialogResult;
            UiService.ShowDialog(atlasDialog);
            // Only an explicit false result stops here; a true result can still carry no table,
            // for example after a double-click on the list before any entry was selected, which
            // the null check below catches.
            if (dialog.DialogResult == false) return;

            var desiredlocationTable = dialog.SelectedTable;
            if (desiredlocationTable == null) return;

            InitializeFor(desiredlocationTable);
        }

        protected override void OnPrimaryClientInitialize(PrimaryItem primaryItem)
        {
            if (primaryItem != null)
            {
                primaryItem.Closed += PrimaryItem_Closed;
            }
        }

        private void PrimaryItem_Closed(object sender, FloatableItem.CloseEventArgs e)
        {
        }

        private void UseTable_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ExecuteUseTable();
        }

        private void UseTable_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled only when the session exists, is open and its project has at least one
            // location table, so the dialog never opens on an empty list.
            e.CanExecute = ((Session != null) && (Session.State == SessionState.Open) && (Session.Project.LocationTables.Any()));
        }

        private void NewTable_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
        }

        private void SynchronizeToggle_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The toggle can be used only once the view model has an association.
            e.CanExecute = LocationTableViewModel.Association != null;
        }

        private void SynchronizeToggle_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var button = sender as Fluent.ToggleButton;
            bool isChecked = button.IsChecked == true;
            // Only switching the toggle on opens documents; switching it off takes no action in
            // this handler.
            if (isChecked)
            {
                OnSynchroModeEnabled();
            }
        }

        private void OnSynchroModeEnabled()
        {
            IPrimaryRegion endRegion = null; 
            // Opens every document of the current table in the view model's Documents order, one
            // viewer per document.
            foreach (var document in LocationTableViewModel.Documents)
            {
                endRegion = ShowDocument(document, endRegion);
            }
        }

        private IPrimaryRegion ShowDocument(Document document, IPrimaryRegion startRegion = null)
        {
            IPrimaryRegion currentRegion = null;
            var parametersViewer = ShowDocumentIn(document, currentRegion);

            // Gives back the region that holds the new viewer, or null when the open service did
            // not run.
            return (parametersViewer == null) ? null : parametersViewer.PrimaryItem.Region;
        }

        private UI.Documents.DocumentViewerHost ShowDocumentIn(Document document, IPrimaryRegion region)
        {
            var parameters = new OpenDocumentService.Parameters()
            {
                Document = document,
                UiService = UiService,
                OpenMode = OpenDocumentService.OpenMode.CreateNewItem,
            };

            var result = OpenDocumentService.Execute(Session, parameters);
            // A result that was not executed maps to null, which ShowDocument passes on.
            return result.WasExecuted ? result.Result : null;
        }

        private AssociatedDocumentViewerManager GetAssociatedDocumentViewerManager()
        {
            return AssociatedDocumentViewerManager.GetManager(Session);
        }

        private void ActivateTable(LocationTable table)
        {
            var manager = GetAssociatedDocumentViewerManager();
            manager?.ActiveTable(table);
        }

        void IDocumentAssociationsEditorViewModelInteractionService.ShowRow(LocationTableRow row)
        {
            var manager = GetAssociatedDocumentViewerManager();
            // With no manager for the session, the row is not shown.
            manager?.ShowRow(row);
        }

        void IDocumentAssociationsEditorViewModelInteractionService.InvokeAsync(Action callback)
        {
            // The callback is queued on the session dispatcher and runs later, not before this
            // method returns.
            Session.Dispatcher.InvokeAsync(callback);
        }

        private void AssociationsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With synchronization off, a selection change only moves the list highlight; a
            // double-click still shows the row.
            if (!LocationTableViewModel.Synchronize) return;

            var selected = AssociationsList.SelectedItem as LocationTableRowViewModel;
            if (selected == null) return;

            (this as IDocumentAssociationsEditorViewModelInteractionService).ShowRow(selected.Row);
        }

        private void AssociationsList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var selected = AssociationsList.SelectedItem as LocationTableRowViewModel;
            if (selected == null) return;

            (this as IDocumentAssociationsEditorViewModelInteractionService).ShowRow(selected.Row);
        }

        public static void OpenFloating(ProjectUiSession projectSession, LocationTable desiredTable = null)
        {
            // A null table falls back to the project's first location table, which is itself null
            // when the project has none.
            desiredTable = desiredTable ?? projectSession.Project.LocationTables.FirstOrDefault();

            var currentEditor = AssociatedDocumentViewerManager.GetCurrentEditor(projectSession);
            // An open editor is reused: it is re-initialized with the requested table and brought
            // to the front instead of a second editor being created.
            if (currentEditor != null)
            {
                currentEditor.InitializeFor(desiredTable);
                currentEditor.PrimaryItem.MakeActive();
            }
            else
            {
                var editor = new DocumentAssociationsEditor(projectSession, desiredTable);
                var position = FloatingPosition.FromWpfCoordinatesAndRatio(100, 100, 0.2, 0.333);
                var parameters = new AddPrimaryItemParameters(UiStrings.DocumentAssociationsEditor__OpenFloating.UiString(), editor, floating: true, position: position);
                projectSession.MainWindow.PrimaryContent.ActiveRegion.AddItem(parameters);
            }
        }
    }
}
