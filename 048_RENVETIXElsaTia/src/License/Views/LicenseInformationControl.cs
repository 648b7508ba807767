/*
 * A lookless control that builds its own LicenseInformationViewModel, passing itself as the
 * interaction provider. It keeps that view model's Session bound to its own Session property, so
 * setting Session on the control reaches the view model. Through the provider interface, it runs
 * view-model actions against the UI service found for this control.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.License.ViewModels;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.License.Views;

[DefaultProperty("ViewModel")]
[ContentProperty("ViewModel")]
internal class LicenseInformationControl : Control, ILicenseUpdateInteractionProvider
{
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(nameof(ViewModel), typeof(LicenseInformationViewModel), typeof(LicenseInformationControl), new PropertyMetadata(null));
    public static readonly DependencyProperty SessionProperty = DependencyProperty.Register(nameof(Session), typeof(ApplicationUiSession), typeof(LicenseInformationControl), new PropertyMetadata(null));

    static LicenseInformationControl()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(LicenseInformationControl), new FrameworkPropertyMetadata(typeof(LicenseInformationControl)));
    }

    public LicenseInformationControl()
    {
        DownloadSupportInformationCommand = new GenericCommand(DownloadSupportInformation_Execute);

        // The view model must be created before the binding below, which attaches to it.
        ViewModel = new LicenseInformationViewModel(this);
        ViewModel.Bind(LicenseInformationViewModel.SessionProperty, this, self => self.Session);
    }

    public LicenseInformationViewModel ViewModel
    {
        get { return (LicenseInformationViewModel)GetValue(ViewModelProperty); }
        set { SetValue(ViewModelProperty, value); }
    }

    public ApplicationUiSession Session
    {
        get { return (ApplicationUiSession)GetValue(SessionProperty); }
        set { SetValue(SessionProperty, value); }
    }

    /// <summary>
    /// The action runs only when FindUiService finds a service. Otherwise it is skipped without any
    /// error.
    /// </summary>
    void ILicenseUpdateInteractionProvider.AccessUiService(Action<IUiService> action)
    {
        var uiService = this.FindUiService();

        if (uiService != null)
        {
            action(uiService);
        }
    }

    #region Event Handlers

    public ICommand DownloadSupportInformationCommand { get; }

    private void DownloadSupportInformation_Execute()
    {
        // Like GenericLicenseControl, this passes the control itself to the shared helper.
        LicensingUserInterface.DownloadSupportInformation(this);
    }

    #endregion
}
