/*
 * Code-behind for a control that lists memo groups and mirrors the groups selected in it into an
 * AddMemoGroupControlVM. The constructor stores the session, makes the view model the DataContext,
 * builds the XAML, and then attaches the control to PART_List as its double-click and keyboard
 * consumer. Those inputs are passed on only when the view model implements the matching behaviour
 * interface. Selection changes refresh the selected memo groups and set no preview.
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
	/// Interaction logic for AddMemoGroupControl.xaml
	/// </summary>
	public partial class AddMemoGroupControl : System.Windows.Controls.UserControl, IDoubleClickConsumer, IKeyboardClickConsumer, IProjectUiSessionAwareItem
	{
		/// <summary>
		/// Static user-scoped project setting under a fixed GUID that differs from those of the
		/// other add controls; shared by all instances.
		/// </summary>
		public static readonly Model.Settings.ProjectSetting<Model.Settings.SimpleValueDictionary> ItemsListDetailsViewSettings = new Model.Settings.UserProjectSetting<Model.Settings.SimpleValueDictionary>(new Model.Settings.SimpleValueDictionarySettingDefinition(Guid.Parse("{E8C3BCB1-B0BB-462F-B36B-1DD813752A4D}")));

		UI.ProjectUiSession IProjectUiSessionAwareItem.Session => UiSession;
		UI.ProjectUiSession UiSession { get; }

		public AddMemoGroupControl(UI.ProjectUiSession session, AddMemoGroupControlVM vm)
		{
			UiSession = session;

			DataContext = vm;

			// DataContext is assigned first, so the view model is present while the XAML is built.
			// PART_List exists only from this call on.
			InitializeComponent();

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
					// The Return key is forwarded through KeepSelection as a lambda, just as
					// double-click is.
					PART_List.KeepSelection(() => keyboardClickConsumer.ReturnPressed(model));
				}
			}
		}

		[SuppressMessage("Microsoft.Design", "", Justification = "Fired directly by the wpf framework.")]
		private void MemoList_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.DataContext is not null)
			{
				var vm = this.DataContext as AddMemoGroupControlVM;
				if (vm is not null)
				{
					var gList = sender as MemoGroupModelList;
					if (gList is not null)
					{
						// Cleared and refilled from the list's full selection on each change. Only
						// MemoGroupViewModel items contribute, and their Group is stored.
						vm.SelectedMemoGroups.Clear();
						foreach (var item in gList.SelectedItems)
						{
							if (item is MemoGroupViewModel vmMemoGroup)
							{
								vm.SelectedMemoGroups.Add(vmMemoGroup.Group);
							}
						}
					}
				}
			}
		}
	}
}
