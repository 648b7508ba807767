/*
 * Shows a modal notice when an archived project is opened, unless the user has already asked to
 * hide it, in which case only a short notification with the project name appears. The static entry
 * point creates the control, sets its Info, shows it through the UI service and reads the checkbox
 * state after the dialog closes to store the hide flag in the session settings. The checkbox and
 * the DoNotShowAgain dependency property update each other: a click writes the property, and a
 * property change writes the checkbox.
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
	public partial class ProjectArchivedDialog : DialogContentUserControl
	{
		#region Public Methods
		/// <summary>
		/// Dialog shown when users try to open an "archived" project
		/// </summary>
		public static void InformProjectArchived([NotNull] ApplicationSession session, [NotNull] IUiService uiService, [NotNull] ProjectInfo info)
		{
			Contract.RequiresNotNull(session, nameof(session));
			Contract.RequiresNotNull(uiService, nameof(uiService));
			Contract.RequiresNotNull(info, nameof(info));

			// Once this setting is true the dialog is skipped for every archived project, because
			// nothing here sets it back to false.
			if (session.GetSetting(SkipArchivedDialog))
			{
				uiService.Notify(string.Format(UiStrings.ProjectArchivedDialog__Hidden_Project〳Colon〵_〳0〵, info.Name).UiString());
				return;
			}
			var title = (UiString)string.Format((string)UiStrings.Global__Project〳Colon〵.UiString(), info.Name);
			var cntrl = new ProjectArchivedDialog() {Info = info};
			var dialogSingle = AtlasDialog.ModalDialog(cntrl, title,
				MessageButtons.Ok, MessageResult.Ok);
			// The dialog is built as modal, so DoNotShowAgain is read only after the user closes
			// it; the dialog result is not checked because Ok is the only button.
			uiService.ShowDialog(dialogSingle);
			if (cntrl.DoNotShowAgain)
				session.SetSetting(SkipArchivedDialog, true);
		}

		public ProjectArchivedDialog()
		{
			// DataContext is set before InitializeComponent so that the XAML bindings resolve
			// against this control's own properties.
			DataContext = this;
			InitializeComponent();
		}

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
			ProjectArchivedDialog cntrl = (ProjectArchivedDialog) d;
			// Copies the property into the checkbox, so setting DoNotShowAgain from code also
			// updates the visible box.
			cntrl.DoNotShowAgainBox.IsChecked = (bool)e.NewValue;
		}
       #endregion

        #region Event Handlers
        void DoNotShowAgain_Click(object sender, RoutedEventArgs e)
		{
			// An indeterminate (null) checkbox state is stored as false.
			DoNotShowAgain = DoNotShowAgainBox.IsChecked.GetValueOrDefault();
		}
        #endregion

        #region Private Fields
        /// <summary>
        /// The fixed GUID is the key of the stored setting, so a different GUID would not find
        /// values saved under this one.
        /// </summary>
        private static readonly ApplicationSetting<bool> SkipArchivedDialog = new ApplicationSetting<bool>(
			new BooleanSettingDefinition(new Guid("{9A1FAF03-61AA-4DA9-ADB7-73762EB072E7}".NlsNeutral())));
        #endregion

        #region Public Fields
        public static readonly DependencyProperty InfoProperty = DependencyProperty.Register("Info", typeof(ProjectInfo), typeof(ProjectArchivedDialog), new PropertyMetadata(null));

		/// <summary>
		/// The default is false, and the change callback pushes each new value into the checkbox.
		/// </summary>
		public static readonly DependencyProperty DoNotShowAgainProperty = DependencyProperty.Register("DoNotShowAgain", typeof(bool),
			typeof(ProjectArchivedDialog), new PropertyMetadata(false, DoNotShowAgainChanged));
        #endregion
    }

	/// <summary>
	/// This non-generic subclass lets XAML refer to a string-valued converter, since WPF XAML
	/// cannot name a closed generic type directly.
	/// </summary>
	public class BoolToStringConverter : BoolToValueConverter<string> { }
}
