/*
 * Tells the user that a project has been unarchived, through a modal dialog or, if the user hid
 * that dialog earlier, through a one-line notification with the project name. The static entry
 * point builds the control, shows it through the UI service and stores the hide choice in the
 * session settings after the dialog closes. The DoNotShowAgain dependency property and its
 * checkbox are kept in step: a click writes the property, and a property change writes the
 * checkbox.
 */
using System;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
	public partial class ProjectUnarchivedDialog : DialogContentUserControl
	{
		#region Public Methods
		/// <summary>
		/// Dialog shown when a project has been "unarchived"
		/// </summary>
		public static void InformProjectUnarchived([NotNull] ApplicationSession session, [NotNull] IUiService uiService, [NotNull] ProjectInfo info)
		{
			Contract.RequiresNotNull(session, nameof(session));
			Contract.RequiresNotNull(uiService, nameof(uiService));
			Contract.RequiresNotNull(info, nameof(info));

			// Once true, this setting suppresses the dialog for every later unarchived project; no
			// code here clears it.
			if (session.GetSetting(SkipUnarchivedDialog))
			{
				uiService.Notify(string.Format(UiStrings.ProjectUnarchivedDialog__Visible_Project〳Colon〵_〳0〵, info.Name).UiString());
				return;
			}
			var title = (UiString)string.Format((string)UiStrings.Global__Project〳Colon〵.UiString(), info.Name);
			var dlgCntrl = new ProjectUnarchivedDialog() {Info = info};
			var dialogSingle = AtlasDialog.ModalDialog(dlgCntrl, title,
				MessageButtons.Ok, MessageResult.Ok);
			// The checkbox is read only after this modal call returns, and the result is ignored
			// since Ok is the only button offered.
			uiService.ShowDialog(dialogSingle);
			if (dlgCntrl.DoNotShowAgain)
				session.SetSetting(SkipUnarchivedDialog, true);
		}

		public ProjectUnarchivedDialog()
		{
			// Setting DataContext first lets the bindings created by InitializeComponent find Info
			// and DoNotShowAgain on this control.
			DataContext = this;
			InitializeComponent();
		}
       #endregion

        #region Public Properties
        public ProjectInfo Info
		{
			get { return (ProjectInfo) GetValue(InfoProperty); }
			set { SetValue(InfoProperty, value); }
		}

		public bool DoNotShowAgain
		{
			get { return (bool)GetValue(DoNotShowAgainProperty); }
			set { SetValue(DoNotShowAgainProperty, value); }
		}
       #endregion

       #region Private Methods

       static void DoNotShowAgainChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			ProjectUnarchivedDialog cntrl = (ProjectUnarchivedDialog) d;
			// Keeps the checkbox matching the property when DoNotShowAgain is set from code.
			cntrl.DoNotShowAgainBox.IsChecked = (bool)e.NewValue;
		}
       #endregion

        #region Event Handlers
        void DoNotShowAgain_Click(object sender, RoutedEventArgs e)
		{
			// An indeterminate checkbox (null) becomes false.
			DoNotShowAgain = DoNotShowAgainBox.IsChecked.GetValueOrDefault();
		}
        #endregion

        #region Private Fields
        /// <summary>
        /// The GUID keys the persisted setting; it differs from the one used by the
        /// archived-project dialog, so each dialog is hidden on its own.
        /// </summary>
        private static readonly ApplicationSetting<bool> SkipUnarchivedDialog = new ApplicationSetting<bool>(
			new BooleanSettingDefinition(new Guid("{927966CE-F3D7-4F54-8010-B1EA62FE7D48}".NlsNeutral())));
        #endregion

        #region Public Fields
        public static readonly DependencyProperty InfoProperty = DependencyProperty.Register("Info", typeof(ProjectInfo), typeof(ProjectUnarchivedDialog), new PropertyMetadata(null));

		/// <summary>
		/// Defaults to false; the callback mirrors each change into the checkbox.
		/// </summary>
		public static readonly DependencyProperty DoNotShowAgainProperty = DependencyProperty.Register("DoNotShowAgain", typeof(bool),
			typeof(ProjectUnarchivedDialog), new PropertyMetadata(false, DoNotShowAgainChanged));
        #endregion
    }
}
