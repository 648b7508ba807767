/*
 * Lets a signed-in user pick one of several license pools, refresh the list, switch user, or sign
 * out and restart. The selected pool is a dependency property whose change callback re-queries
 * UseSelectedLicenseCommand, so the use button is enabled only while a pool is selected. Each
 * command records an Outcome and completes the ModalUiOperation; the caller then reads Outcome and
 * SelectedLicensePool, and a window closed without any command leaves Outcome at Exit.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using LicenseManager = RENVETIX.ElsaTia.Common.Licensing.LicenseManager;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;
using RENVETIX.ElsaTia.UI;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;
using static RENVETIX.ElsaTia.I18N.UiStrings;

namespace RENVETIX.ElsaTia.License.ViewModels
{
    internal class MultiLicenseViewModel : LicenseViewModelWithAvatar
    {
        public MultiLicenseViewModel(LicenseWindowViewModel parent, ModalUiOperation modalUiOperation, LicenseManager licenseManager, IEnumerable<LicensePool> licenses) : base(parent, modalUiOperation, licenseManager)
        {
            Licenses = licenses;

            Title = MultiLicenseViewModel__Choose_License.UiString();

            UseSelectedLicenseCommand = new GenericCommand(UseSelectedLicense_CanExecute, UseSelectedLicense_Execute);
            CheckForUpdatedLicensesCommand = new GenericCommand(CheckForUpdatedLicenses_Execute);
            SwitchUserCommand = new GenericCommand(SwitchUser_Execute);
        }

        public static readonly DependencyProperty LicensesProperty = DependencyProperty.Register("LicensesProperty", typeof(IEnumerable<LicensePool>), typeof(MultiLicenseViewModel), new PropertyMetadata(null));

        public IEnumerable<LicensePool> Licenses
        {
            set => SetValue(LicensesProperty, value);
            get => (IEnumerable<LicensePool>)GetValue(LicensesProperty);
        }

        /// <summary>
        /// Defaults to null, so the use command starts disabled until the view sets a selection.
        /// </summary>
        public static readonly DependencyProperty SelectedLicensePoolProperty = DependencyProperty.Register("SelectedLicensePool", typeof(LicensePool), typeof(MultiLicenseViewModel), new PropertyMetadata(null, SelectedLicensePoolChanged));

        public LicensePool SelectedLicensePool
        {
            set => SetValue(SelectedLicensePoolProperty, value);
            get => (LicensePool)GetValue(SelectedLicensePoolProperty);
        }

        private static void SelectedLicensePoolChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MultiLicenseViewModel)d).SelectedLicensePoolChanged((LicensePool)e.OldValue, (LicensePool)e.NewValue);
        }

        private void SelectedLicensePoolChanged(LicensePool oldValue, LicensePool newValue)
        {
            // Re-evaluates CanExecute for either kind of change, including clearing the selection
            // back to null.
            UseSelectedLicenseCommand.OnCanExecuteChanged();
        }

        public OutcomeEnum Outcome
        {
            get;
            private set;
        }

        public GenericCommand UseSelectedLicenseCommand
        {
            get;
        }

        private bool UseSelectedLicense_CanExecute()
        {
            return (SelectedLicensePool != null);
        }

        private void UseSelectedLicense_Execute()
        {
            Outcome = OutcomeEnum.SelectLicense;
            // The chosen pool itself stays in SelectedLicensePool; only the action is recorded
            // here.
            ModalUiOperation.Complete();
        }

        public GenericCommand CheckForUpdatedLicensesCommand
        {
            get;
        }

        private void CheckForUpdatedLicenses_Execute()
        {
            // Only the request is recorded; no license data is reloaded by this page.
            Outcome = OutcomeEnum.CheckForUpdatedLicenses;
            ModalUiOperation.Complete();
        }

        public GenericCommand SwitchUserCommand
        {
            get;
        }

        private void SwitchUser_Execute()
        {
            // Switching user is likewise only recorded here, for whoever reads Outcome.
            Outcome = OutcomeEnum.SwitchUser;
            ModalUiOperation.Complete();
        }

        protected override void SignOutAndRestart_Execute()
        {
            Outcome = OutcomeEnum.SignOutAndRestart;
            ModalUiOperation.Complete();
        }

        public enum OutcomeEnum
        {
            /// <summary>
            /// Initial value, kept when the window is closed without any command.
            /// </summary>
            Exit,
            SelectLicense,
            CheckForUpdatedLicenses,
            SwitchUser,
            SignOutAndRestart
        }
    }
}
