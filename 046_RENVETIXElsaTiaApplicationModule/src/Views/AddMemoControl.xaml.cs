/*
 * Code-behind for a picker control that lists memos and folders and reflects the list's selection
 * into an AddMemoControlVM. The constructor stores the session, assigns the view model as
 * DataContext before InitializeComponent, and then registers this control as PART_List's
 * double-click and keyboard consumer. Double-click and Return are forwarded to the view model only
 * if it implements the matching behaviour interface. A selection change resets the selected memos
 * and folders and sets a preview memo when exactly one memo is chosen.
 */
using System;
using System.Collections.Generic;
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
	/// <summary>
	/// Interaction logic for AddMemoControl.xaml
	/// </summary>
	public partial class AddMemoControl : System.Windows.Controls.UserControl, IDoubleClickConsumer, IKeyboardClickConsumer, IProjectUiSessionAwareItem
	{

		UI.ProjectUiSession IProjectUiSessionAwareItem.Session => UiSession;
		UI.ProjectUiSession UiSession { get; }
		/// <summary>
		/// Per-user project setting with its own fixed GUID; being static, one instance serves all
		/// memo pickers.
		/// </summary>
		public static readonly Model.Settings.ProjectSetting<Model.Settings.SimpleValueDictionary> ItemsListDetailsViewSettings = new Model.Settings.UserProjectSetting<Model.Settings.SimpleValueDictionary>(new Model.Settings.SimpleValueDictionarySettingDefinition(Guid.Parse("{2D63C80C-B46D-4C9A-8B25-DF806936507F}")));

		public AddMemoControl(UI.ProjectUiSession session, AddMemoControlVM vm)
		{
			this.UiSession = session;

			DataContext = vm;

			InitializeComponent();

			// PART_List is only available after InitializeComponent. Without a view model no
			// consumers are attached.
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
					// Return is only forwarded when the DataContext implements
					// IKeyboardClickBehaviour; otherwise the key press has no effect here.
					PART_List.KeepSelection(() => keyboardClickConsumer.ReturnPressed(model));
				}
			}
		}

		[SuppressMessage("Microsoft.Design", "", Justification = "Fired directly by the wpf framework.")]
		private void MemoList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.DataContext is not null)
			{
				var vm = this.DataContext as AddMemoControlVM;
				if (vm is not null)
				{
					// These are cleared before the sender check. A selection event from a sender
					// that is not a MemoModelList therefore still empties both collections but
					// leaves PreviewItem unchanged.
					vm.SelectedMemos.Clear();
					vm.SelectedFolders.Clear();

					var mList = sender as MemoModelList;
					if (mList is not null)
					{
						if (mList.SelectedItems.Count == 1)
						{
							// Reads SingleSelectedItem, guarded by a count of exactly one. A
							// selected folder or other type gives a null preview through the as
							// cast.
							vm.PreviewItem = (mList.SingleSelectedItem as MemosViewModel)?.Memo;
						}
						else
						{
							vm.PreviewItem = null;
						}

						// Refilled from the complete current selection, so the view model mirrors
						// the list rather than tracking deltas. Types other than memos and folders
						// are dropped.
						foreach (var item in mList.SelectedItems)
						{
							if (item is MemosViewModel vmMemo)
							{
								vm.SelectedMemos.Add(vmMemo.Memo);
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
