using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.WelcomeWindow;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
    /// <summary>
    /// A project in the project list of the welcome window: the wrapper of its <see cref="ProjectInfo"/>
    /// with the states that the list shows (pinned, online, open).
    /// </summary>
    public class ProjectWelcomeWindowItem : IWelcomeWindowItem, INotifyPropertyChanged
    {
        private bool _IsPinned;
        private bool _IsNotPinned;
        private bool _IsOnline;

        /// <summary>
        /// Wraps <paramref name="projectInfo"/>; the pinned state is taken from its favorite mark.
        /// </summary>
        /// <param name="session">The application session the list belongs to.</param>
        /// <param name="projectInfo">The project.</param>
        /// <param name="isCurrentProject">True when the project is open in a session of the application.</param>
        /// <param name="isUsedInProjectMerge">True when the list chooses a project to merge.</param>
        public ProjectWelcomeWindowItem(ApplicationUiSession session, ProjectInfo projectInfo, bool isCurrentProject, bool isUsedInProjectMerge)
        {
            Contract.RequiresNotNull(projectInfo, nameof(projectInfo));
            Session = session;
            ProjectInfo = projectInfo;
            IsCurrentProject = isCurrentProject;
            IsUsedInProjectMerge = isUsedInProjectMerge;
            _IsPinned = projectInfo.Favorite;
            _IsNotPinned = !projectInfo.Favorite;
        }

        public ApplicationUiSession Session { get; }

        public ProjectInfo ProjectInfo { get; }

        /// <summary>
        /// True when the project was open in a session of the application when the item was made.
        /// </summary>
        public bool IsCurrentProject { get; }

        public bool IsUsedInProjectMerge { get; }

        /// <summary>
        /// Pinned projects are listed first; kept opposite to <see cref="IsNotPinned"/> by the callers.
        /// </summary>
        public bool IsPinned
        {
            get { return _IsPinned; }
            set { SetField(ref _IsPinned, value); }
        }

        public bool IsNotPinned
        {
            get { return _IsNotPinned; }
            set { SetField(ref _IsNotPinned, value); }
        }

        /// <summary>
        /// The network state; a project that is only in the cloud can be fetched only while online.
        /// </summary>
        public bool IsOnline
        {
            get { return _IsOnline; }
            set { SetField(ref _IsOnline, value); }
        }

        /// <summary>
        /// False when the local copy of the project is damaged.
        /// </summary>
        public bool IsValid => ProjectInfo.IsValid;

        /// <summary>
        /// A project that is already open cannot be opened again from the list.
        /// </summary>
        public bool CanOpenProject => !IsCurrentProject;

        /// <summary>
        /// True while the project is open as a recovered working copy.
        /// </summary>
        public bool IsProjectInRecovery =>
            Session != null &&
            Session.ProjectSessions.Any(ps => ps.CurrentLibrary != null &&
                                              ps.CurrentLibrary.Uuid == ProjectInfo.LibraryUuid &&
                                              ps.CurrentLibrary.WorkCopyInfo?.WorkCopyType == WorkCopyType.Recover);

        public UiString Title => ProjectInfo.Name.UiString();

        public DateTime Created => ProjectInfo.Created;

        public DateTime LastModified => ProjectInfo.LastModified;

        public DateTime LastOpened => ProjectInfo.LastOpened;

        /// <summary>
        /// The list's context menu commands are set by the list itself; the item adds none.
        /// </summary>
        public bool AdjustContextMenu(ContextMenu contextMenu)
        {
            return false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void SetField(ref bool field, bool value, [CallerMemberName] string propertyName = null)
        {
            if (field == value)
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The line between the pinned projects and the others in the project list of the welcome window.
    /// </summary>
    public class WelcomeWindowProjectSeparator : IWelcomeWindowItem
    {
        /// <summary>
        /// A separator has no context menu.
        /// </summary>
        public bool AdjustContextMenu(ContextMenu contextMenu)
        {
            return false;
        }
    }
}
