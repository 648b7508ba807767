/*
 * Code-behind for a picker control that lists documents and folders and mirrors the list's
 * selection into its AddDocumentControlVM. The constructor stores the session, sets the view model
 * as DataContext, builds the XAML, and then registers the control as the list's double-click and
 * keyboard consumer. Double-click and Return reach the view model only when it implements the
 * matching behaviour interface. Each selection change rebuilds the view model's selected
 * documents, selected folders and preview item.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.ViewModels;
#pragma warning disable PA130

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views
{
    public partial class AddDocumentControl : System.Windows.Controls.UserControl, IDoubleClickConsumer, IKeyboardClickConsumer, IProjectUiSessionAwareItem
	{
		/// <summary>
		/// Exposes the session passed to the constructor through the session-aware interface; it is
		/// get-only and never changes after construction.
		/// </summary>
		UI.ProjectUiSession IProjectUiSessionAwareItem.Session => UiSession;
		UI.ProjectUiSession UiSession { get; }
		/// <summary>
		/// User-scoped project setting keyed by a fixed GUID. Because it is static, all instances
		/// of this control share one definition, and its GUID differs from those of the sibling add
		/// controls.
		/// </summary>
		public static readonly Model.Settings.ProjectSetting<Model.Settings.SimpleValueDictionary> ItemsListDetailsViewSettings = new Model.Settings.UserProjectSetting<Model.Settings.SimpleValueDictionary>(new Model.Settings.SimpleValueDictionarySettingDefinition(Guid.Parse("{81C0DDDD-4036-4088-A025-46AF8AA2338B}")));
		public AddDocumentControl(UI.ProjectUiSession session, AddDocumentControlVM vm)
		{
			this.UiSession = session;

			// The view model is set before InitializeComponent, so it is already the DataContext
			// while the XAML is being built.
			DataContext = vm;

            InitializeComponent();

			// PART_List exists only after InitializeComponent, so the wiring comes here. A null
			// view model leaves the list without consumers, and clicks then go nowhere.
			if (this.DataContext is not null)
			{
				PART_List.Consumer = this;
				PART_List.KeyboardConsumer = this;
			}
		}

		public void DoubleClickedOnto(IEntityViewModel model)
		{
			if (this.DataContext is not null)
			{
                var vm = this.DataContext;

                if (vm is IDoubleClickBehaviour doubleClickConsumer)
                {
                    // The view model call is passed as a lambda to PART_List.KeepSelection, not
                    // invoked directly.
                    PART_List.KeepSelection(() => doubleClickConsumer.DoubleClick(model));
                }
            }
		}

		public void PressReturn(IEntityViewModel model)
		{
			if (this.DataContext is not null)
			{
				var vm = this.DataContext;

				if (vm is IKeyboardClickBehaviour keyboardClickConsumer)
				{
					PART_List.KeepSelection(() => keyboardClickConsumer.ReturnPressed(model));
				}
			}
		}

		[SuppressMessage("Microsoft.Design", "", Justification = "Fired directly by the wpf framework.")]
		private void DocumentList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.DataContext is not null)
			{
				var vm = this.DataContext as AddDocumentControlVM;
				if (vm is not null)
				{
					var dList = sender as DocumentModelList;
					if (dList is not null)
					{
						// A preview is set only when exactly one item is selected. If that item is
						// a folder, the as cast gives null, so the preview is cleared.
						if (dList.SelectedItems.Count == 1)
						{
                            vm.PreviewItem = (dList.SelectedItems[0] as DocumentViewModel)?.Document;
						}
						else
						{
							vm.PreviewItem = null;
						}

						// Both collections are rebuilt from the list's full SelectedItems, not
						// from the event's added or removed items, so they always match the list.
						// Items that are neither documents nor folders are skipped.
						vm.SelectedDocuments.Clear();
						vm.SelectedFolders.Clear();
						foreach (var item in dList.SelectedItems)
						{
							if (item is DocumentViewModel vmDocument)
							{
								vm.SelectedDocuments.Add(vmDocument.Document);
							}
							else if (item is FolderViewModel vmFolder)
							{
								vm.SelectedFolders.Add(vmFolder.Folder);
							}
						}
					}
				}
			}
		}
	}
}
