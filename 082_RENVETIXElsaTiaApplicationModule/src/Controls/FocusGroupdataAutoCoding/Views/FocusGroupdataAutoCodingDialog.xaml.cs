/*
 * The dialog host for the auto-coding wizard. It remembers its last window position in an
 * application setting, keyed by a fixed GUID and shared by all instances through a static field.
 * It wires the given view model as its DataContext, cancels when its button is clicked, and
 * reports a fixed help topic.
 */
using System;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

using RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls.FocusGroupdataAutoCoding.Views;

public partial class FocusGroupdataAutoCodingDialog : DialogContentUserControl, IRemembersLastWindowPositionInApplication, IItemWithHelp
{
    private static readonly ApplicationSetting<SimpleValueDictionary> FocusGroupAutoCodingDialogLastWindowPositionInApplication = new ApplicationSetting<SimpleValueDictionary>(
                new SimpleValueDictionarySettingDefinition( new Guid( "{7815695E-7AB8-400F-901F-4D0F66D8568E}".NlsNeutral() ) ) );
    ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting => FocusGroupAutoCodingDialogLastWindowPositionInApplication;

    #region ctors
    public FocusGroupdataAutoCodingDialog( ViewModel viewModel )
    {
        InitializeComponent();
        {
            // Only the main auto-coding view model gets a back-reference to the dialog. Any other
            // ViewModel is still bound as DataContext.
            FocusGroupdataAutoCodingViewModel autocodingViewModel = viewModel as FocusGroupdataAutoCodingViewModel;

            if( autocodingViewModel != null )
            {
                autocodingViewModel.View = this;
            }
            DataContext = viewModel;
        }
    }
    #endregion ctors

    #region public
    private void Button_Click( object sender, RoutedEventArgs e )
    {
        CancelDialog();
    }
    public string GetHelpTopic()
    {
        return HelpIdHelper.FocusGroupdataAutoCodingId;
    }
    #endregion public
}
