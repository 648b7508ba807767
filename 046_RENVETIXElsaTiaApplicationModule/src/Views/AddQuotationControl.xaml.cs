/*
 * Hosts a pick list of quotations and relays its input to an AddQuotationControlVM. Double-click
 * and Return reach the view model's behaviour interfaces through the list's KeepSelection. Each
 * selection change updates two things on the view model: PreviewItem, which is set only for a
 * single selection, and SelectedQuotations, which is rebuilt from all selected rows. The
 * constructor's session is exposed through IProjectUiSessionAwareItem.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Views
{
    /// <summary>
    /// Interaction logic for AddQuotationControl.xaml
    /// </summary>
    public partial class AddQuotationControl : UserControl, IDoubleClickConsumer, IKeyboardClickConsumer, IProjectUiSessionAwareItem
    {
        /// <summary>
        /// Static and keyed by its own Guid, so one details-view setting is shared by every
        /// instance of this control.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings =
            new UserProjectSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition(new Guid("{7AA6477D-5468-4961-8AAB-4AD6627C5460}".NlsNeutral()))
            );

        private ProjectUiSession UiSession { get; }
        ProjectUiSession IProjectUiSessionAwareItem.Session => UiSession;
        public AddQuotationControl(ProjectUiSession session, AddQuotationControlVM vm)
        {
            UiSession = session;
            DataContext = vm;
            // DataContext comes first so the built elements inherit the view model. PART_List
            // exists only after this call, so it is wired below it.
            InitializeComponent();

            // When the view model is null, the list is not given this control as its consumer.
            if (DataContext != null)
            {
                PART_List.Consumer = this;
                PART_List.KeyboardConsumer = this;
            }
        }

        public void DoubleClickedOnto(IEntityViewModel model)
        {
            // If DataContext does not implement IDoubleClickBehaviour, including when it is null,
            // the double-click is ignored.
            if (DataContext is not IDoubleClickBehaviour vm)
            {
                return;
            }

            // The view model's handler runs inside PART_List.KeepSelection.
            PART_List.KeepSelection(() =>
            {
                vm.DoubleClick(model);
            });
        }

        public void PressReturn(IEntityViewModel model)
        {
            // Return is ignored unless the view model implements IKeyboardClickBehaviour.
            if (DataContext is not IKeyboardClickBehaviour vm)
            {
                return;
            }

            PART_List.KeepSelection(() =>
            {
                vm.ReturnPressed(model);
            });
        }

        private void QuotationList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (DataContext is AddQuotationControlVM vm && sender is QuotationModelList list)
            {
                // A preview is shown only for exactly one selected row. Selecting one quotation
                // previews it, and selecting a second one or clearing the selection sets
                // PreviewItem back to null.
                if (list.SelectedItems.Count == 1)
                {
                    vm.PreviewItem = (list.SelectedItems[0] as QuotationViewModel).Quotation;
                }
                else
                {
                    vm.PreviewItem = null;
                }
                // Rebuilt on every change so it matches the full current selection. Rows that are
                // not QuotationViewModel are left out.
                vm.SelectedQuotations.Clear();
                foreach (var item in list.SelectedItems)
                {
                    if (item is QuotationViewModel model)
                    {
                        vm.SelectedQuotations.Add(model.Quotation);
                    }
                }
            }
        }
    }
}
