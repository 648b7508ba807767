using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.SettingsViewer
{
    /// <summary>
    /// An entry at the top of the settings viewer: the application or one project.
    /// </summary>
    internal abstract class ViewModel
    {
        protected ViewModel(ViewModelOwner owner)
        {
            Owner = owner;
        }

        protected ViewModelOwner Owner { get; }

        /// <summary>
        /// Removes every setting of this entry.
        /// </summary>
        public ICommand RemoveAllCommand { get; protected set; }
    }

    /// <summary>
    /// The application's stored settings.
    /// </summary>
    internal class Application : ViewModel
    {
        public Application(ViewModelOwner owner, IDictionary<Guid, ApplicationSettingValue> settings)
            : base(owner)
        {
            Settings = settings.Select(pair => new ApplicationSetting(owner, pair.Key, pair.Value)).ToList();
            RemoveAllCommand = new GenericCommand(owner.RemoveAllApplicationSettings);
        }

        public List<ApplicationSetting> Settings { get; }
    }

    /// <summary>
    /// The stored settings of one project: the shared ones (user id <see cref="Guid.Empty"/>) and
    /// those of each user.
    /// </summary>
    internal class Project : ViewModel
    {
        public Project(ViewModelOwner owner, Guid projectLibraryUuid, string name, IDictionary<Guid, IDictionary<Guid, ProjectSettingValue>> settings)
            : base(owner)
        {
            ProjectLibraryUuid = projectLibraryUuid;
            Name = name;
            Settings = settings.Select(pair => pair.Key == Guid.Empty
                ? (ProjectSettings)new SharedSettings(owner, this, pair.Value)
                : new UserSettings(owner, this, pair.Key, pair.Value)).ToList();
            RemoveAllCommand = new GenericCommand(() => owner.RemoveAllProjectSettings(this));
        }

        public Guid ProjectLibraryUuid { get; }

        public string Name { get; }

        public List<ProjectSettings> Settings { get; }
    }

    /// <summary>
    /// The settings of one project that one user id holds.
    /// </summary>
    internal abstract class ProjectSettings
    {
        protected ProjectSettings(ViewModelOwner owner, Project parent, IDictionary<Guid, ProjectSettingValue> settings)
        {
            Parent = parent;
            Settings = settings.Select(pair => new ProjectSetting(owner, this, pair.Key, pair.Value)).ToList();
        }

        public Project Parent { get; }

        public abstract Guid UserId { get; }

        public List<ProjectSetting> Settings { get; }
    }

    /// <summary>
    /// One stored setting; its id can be copied to the clipboard.
    /// </summary>
    internal abstract class Setting
    {
        protected Setting(ViewModelOwner owner, Guid settingId)
        {
            SettingId = settingId;
            CopyCommand = new GenericCommand(() => owner.CopySettings(this));
        }

        public Guid SettingId { get; }

        public ICommand CopyCommand { get; }

        public ICommand RemoveCommand { get; protected set; }
    }

    /// <summary>
    /// One stored application setting.
    /// </summary>
    internal class ApplicationSetting : Setting
    {
        public ApplicationSetting(ViewModelOwner owner, Guid settingId, ApplicationSettingValue value)
            : base(owner, settingId)
        {
            Value = value;
            RemoveCommand = new GenericCommand(() => owner.RemoveApplicatinSetting(this));
        }

        public ApplicationSettingValue Value { get; }
    }

    /// <summary>
    /// One stored project setting of one user id.
    /// </summary>
    internal class ProjectSetting : Setting
    {
        public ProjectSetting(ViewModelOwner owner, ProjectSettings parent, Guid settingId, ProjectSettingValue value)
            : base(owner, settingId)
        {
            Parent = parent;
            Value = value;
            RemoveCommand = new GenericCommand(() => owner.RemoveProjectSetting(this));
        }

        public ProjectSettings Parent { get; }

        public ProjectSettingValue Value { get; }
    }
}
