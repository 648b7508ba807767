/*
 * Confirmation dialog content whose accept button depends on a terms checkbox. The checkbox state
 * is stored as an application boolean setting, so it is restored the next time the dialog opens.
 * Toggling the box writes the setting and updates the button together. On load, the estimate text
 * is shown only when the view model reports that estimation is needed.
 */
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding
{
    public partial class ConfirmDialog : DialogContentUserControl
    {
        public ConfirmDialog(ConfirmDialogViewModel viewModel, ApplicationUiSession appSession)
        {
            // Assigned before the setting is read below, since that read goes through this
            // session.
            ApplicationSession = appSession;
            DataContext = viewModel;
            InitializeComponent();

            ChkAcceptTerms.IsChecked = ApplicationSession.GetSetting(AICodingAcceptTermsSetting);
        }

        private UI.ApplicationUiSession ApplicationSession { get; set; }

        private static readonly ApplicationSetting<bool> AICodingAcceptTermsSetting = new(new BooleanSettingDefinition(new Guid("{BD13CB2C-A010-4C17-B020-D2B6CC3D1BAF}".NlsNeutral())));

        public override void EnableDisableButtons()
        {
            // A null (indeterminate) check state counts as not accepted.
            EnableDisableAcceptButton(ChkAcceptTerms.IsChecked.GetValueOrDefault());
        }
        
        private void ChkAcceptTerms_Checked(object sender, RoutedEventArgs e)
        {
            UpdateAcceptTerms(true);
        }

        private void ChkAcceptTerms_Unchecked(object sender, RoutedEventArgs e)
        {
            UpdateAcceptTerms(false);
        }

        /// <summary>
        /// Persists the choice immediately, then enables the accept button only when value is true.
        /// </summary>
        private void UpdateAcceptTerms(bool value)
        {
            ApplicationSession.SetSetting<bool>(AICodingAcceptTermsSetting, value);
            EnableDisableAcceptButton(value);
        }

        private void DialogContentUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataContext is ConfirmDialogViewModel cm)
            {
                PART_EstimateText.Visibility = cm.NeedsEstimation ? Visibility.Visible : Visibility.Collapsed;
                return;
            }
            PART_EstimateText.Visibility = Visibility.Collapsed;
        }
    }
}
