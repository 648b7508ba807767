/*
 * A WPF control that lists the settings stored in an open session's local library as view models,
 * and lets those view models remove settings or copy a setting id. Setting the Session dependency
 * property rebuilds the Settings list through SetProperties: one Application entry comes first,
 * then one Project entry per project info, sorted by name. ViewModelOwner is handed to every view
 * model. Its removal methods build a business action, run it through UiService, then call
 * SetProperties again so the list matches the library. SharedSettings and UserSettings are
 * per-project groups that differ only in the user id they report and remove; shared settings use
 * Guid.Empty.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Settings;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using SecureClipboard = RENVETIX.ElsaTia.UI.DragAndDrop.SecureClipboard;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.SettingsViewer
{

    /// <summary>
    /// Interaction logic for SettingsViewerControl.xaml
    /// </summary>
    public partial class SettingsViewerControl
    {

        public SettingsViewerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any change of the session, including to null, rebuilds the settings list.
        /// </summary>
        public static readonly DependencyProperty SessionProperty =
            DependencyProperty.Register("Session", typeof(ApplicationUiSession), typeof(SettingsViewerControl), new PropertyMetadata(null, OnSessionChanged));

        public ApplicationUiSession Session
        {
            get => (ApplicationUiSession) GetValue(SessionProperty);

            set => SetValue(SessionProperty, value);
        }

        private static void OnSessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SettingsViewerControl) d).OnSessionChanged((ApplicationUiSession) e.OldValue, (ApplicationUiSession) e.NewValue);
        }

        private void OnSessionChanged(ApplicationUiSession oldValue, ApplicationUiSession newValue)
        {
            SetProperties();
        }

        /// <summary>
        /// ViewModelOwner calls ExecuteWork on this value, so a null value makes every removal
        /// throw.
        /// </summary>
        public static readonly DependencyProperty UiServiceProperty =
            DependencyProperty.Register("UiService", typeof(IUiService), typeof(SettingsViewerControl), new PropertyMetadata(null));

        public IUiService UiService
        {
            get => (IUiService) GetValue(UiServiceProperty);

            set => SetValue(UiServiceProperty, value);
        }

        public static readonly DependencyProperty CurrentLibraryLocationProperty =
            DependencyProperty.Register("CurrentLibraryLocation", typeof(string), typeof(SettingsViewerControl), new PropertyMetadata(string.Empty));

        public string CurrentLibraryLocation
        {
            get => (string) GetValue(CurrentLibraryLocationProperty);

            set => SetValue(CurrentLibraryLocationProperty, value);
        }

        /// <summary>
        /// Every refresh assigns a new list instead of changing the old one in place, so bindings
        /// see each refresh as a property change.
        /// </summary>
        public static readonly DependencyProperty SettingsProperty =
            DependencyProperty.Register("Settings", typeof(List<ViewModel>), typeof(SettingsViewerControl), new PropertyMetadata(null));

        internal List<ViewModel> Settings
        {
            get => (List<ViewModel>) GetValue(SettingsProperty);

            set => SetValue(SettingsProperty, value);
        }

        internal void SetProperties()
        {
            // Cleared first, so a missing or closed session shows an empty list rather than the
            // previous session's settings.
            Settings = new List<ViewModel>();

            if (Session == null || Session.State != SessionState.Open)
            {
                return;
            }

            var result = new List<ViewModel>();
            var owner = new ViewModelOwner(this);

            var diag = Session.LocalLibrary;

            result.Add(new Application(owner, diag.GetApplicationSettingValues()));

            // Settings are fetched per project by library UUID, and projects are ordered by name
            // before their view models are made.
            var data = Session.LocalLibrary.ProjectInfos.Select(pi => new
            {
                LibraryUuid = pi.LibraryUuid,
                Name = pi.Name,
                Settings = diag.GetProjectSettingValues(pi.LibraryUuid)
            }).OrderBy(x => x.Name).ToArray();

            result.AddRange(data.Select(x => new Project(owner, x.LibraryUuid, x.Name, x.Settings)));

            Settings = result;
        }
    }

    /// <summary>
    /// Holds the control so view model commands can reach its Session and UiService and refresh its
    /// list.
    /// </summary>
    internal class ViewModelOwner
    {
        private readonly SettingsViewerControl Control;

        public ViewModelOwner(SettingsViewerControl control)
        {
            Control = control;
        }

        /// <summary>
        /// Runs the action inside a work unit that always reports Complete, then rebuilds all view
        /// models after ExecuteWork returns; every removal method below goes through here.
        /// </summary>
        private void Execute<TResult, TExecuteParams>(BusinessAction<TResult, TExecuteParams> action) where TExecuteParams: struct
        {
            Control.UiService.ExecuteWork(false, "Removing Settings".NlsNeutral().UiString(), wu =>
            {
                action.Execute(wu);
                return WorkUnit.WorkOutcome.Complete;
            });

            Control.SetProperties();
        }

        public void RemoveAllApplicationSettings()
        {
            var action = new RemoveApplicationSettingsAction(Control.Session);
            Execute(action);
        }

        public void RemoveAllProjectSettings(Project project)
        {
            var action = new RemoveProjectSettingsAction(Control.Session, project.ProjectLibraryUuid);
            Execute(action);
        }

        public void RemoveApplicatinSetting(ApplicationSetting setting)
        {
            var action = new RemoveApplicationSettingsAction(Control.Session, new [] { setting.SettingId });
            Execute(action);
        }

        public void RemoveProjectSetting(ProjectSetting setting)
        {
            // setting.Parent is the user group and its Parent is the project, so the removal is
            // limited to one setting of one user in one project.
            var action = new RemoveProjectSettingsAction(Control.Session, setting.Parent.Parent.ProjectLibraryUuid)
            {
                UserIds = new[] { setting.Parent.UserId },
                SettingIds = new [] { setting.SettingId }
            };
            Execute(action);
        }

        public void CopySettings(Setting setting)
        {
            var id = setting.SettingId;

            SecureClipboard.Clear();

            var dataObject = new DataObject();
            // The "D" format writes the Guid as 32 hex digits in hyphenated groups, stored as
            // Unicode text after the clipboard was cleared.
            var text = id.ToString("D");
            dataObject.SetData(DataFormats.UnicodeText, text);

            SecureClipboard.SetDataObject(dataObject);
        }

        public void RemoveSharedProjectSettings(Project project)
        {
            // Guid.Empty is the user id that SharedSettings reports, so this removes only the
            // shared group of the project.
            var action = new RemoveProjectSettingsAction(Control.Session, project.ProjectLibraryUuid) { UserIds = new [] { System.Guid.Empty } };
            Execute(action);
        }

        public void RemoveUserProjectSettings(UserSettings settings)
        {
            var action = new RemoveProjectSettingsAction(Control.Session, settings.Parent.ProjectLibraryUuid) { UserIds = new[] { settings.UserId } };
            Execute(action);
        }
    }

    internal class SharedSettings : ProjectSettings
    {
        public ICommand RemoveCommand { get; }

        public override System.Guid UserId => System.Guid.Empty;

        public SharedSettings(ViewModelOwner owner, Project parent, IDictionary<System.Guid, ProjectSettingValue> settings)
            : base(owner, parent, settings)
        {
            RemoveCommand = new GenericCommand(() => owner.RemoveSharedProjectSettings(parent));
        }
    }

    internal class UserSettings : ProjectSettings
    {
        /// <summary>
        /// Given by the creator and reported as UserId, so RemoveUserProjectSettings limits removal
        /// to this user in the parent project.
        /// </summary>
        private System.Guid _UserId;

        public ICommand RemoveCommand { get; }

        public UserSettings(ViewModelOwner owner, Project parent, System.Guid userId, IDictionary<System.Guid, ProjectSettingValue> settings) : base(owner, parent, settings)
        {
            _UserId = userId;

            RemoveCommand = new GenericCommand(() => owner.RemoveUserProjectSettings(this));
        }

        public override System.Guid UserId => _UserId;
    }
}
