/*
 * Code-behind for the disclaimer dialog content. It also owns the per-user project setting,
 * identified by a fixed GUID, that records whether the disclaimer should be skipped. The ribbon
 * calls ShouldHide before showing the dialog, and the buttons view model writes the same setting.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.ApplicationModules.ExportCommentsImport
{
    /// <summary>
    /// Interaction logic for Disclaimer.xaml
    /// </summary>
    [ExcludeFromCodeCoverage] //Untestable GUI component
    public partial class Disclaimer : DialogContentUserControl
    {
        public static readonly UserProjectSetting<bool> HideDialog = new UserProjectSetting<bool>(new BooleanSettingDefinition(new Guid(@"{7523AD2D-00FC-4640-A60D-DD8B383C2FAC}".NlsNeutral())));

        private readonly ProjectUiSession Session;

        public Disclaimer(ProjectUiSession session) : base()
        {
            InitializeComponent();
            Session = session;
        }

        private bool ReadHideDialogState()
        {
            // Checking HasSetting first makes an unset value count as false, so the disclaimer
            // keeps showing until a user chooses to hide it.
            return Session.HasSetting<bool>(HideDialog) && Session.GetSetting(HideDialog);
        }

        public bool ShouldHide()
        {
            return ReadHideDialogState();
        }
    }
}
